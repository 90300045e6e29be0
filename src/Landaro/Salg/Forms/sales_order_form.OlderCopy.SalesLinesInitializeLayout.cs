/*
 * Sets up the sales-lines grid GridLines. It first hides every band-0 column, then shows, orders
 * and configures a chosen set of columns according to sales_settings, license flags, _form_type
 * and line_price_with_VAT, and records in last_line_col the last tab-stop column it sets up. It
 * then saves this code-built layout as bytes in df_grid_display_lines and applies any stored
 * layout through ultragrid.sel_displaylayout. Next it compares the visible column keys of the two
 * layouts. When they differ, it calls ultragrid.del_displaylayout, rebuilds by calling itself
 * again, and calls ultragrid.upd_displaylayout. Last, it applies decimal formats, the product
 * auto-complete and value lists, which run after the stored layout is loaded.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Drawing;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.Shared.Forms;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Produktion;
using Landaro.Salg.Helpers;
using Landaro.Salg.Forms.Actions;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Expects band 0 to already hold the keyed data columns, because they are read by key with
        /// no Exists check. These include LeveringsDato, LinieType, VareNr, Betegnelse, Antal,
        /// LevAntal, Lokation, Dim, VareKøbsPris, list_price, Avance, Pris, RabatPct, Ialt, Enhed,
        /// note and LinieNr. The method adds only Pris_VAT, Ialt_VAT, NotatText, BatchNoText,
        /// SerieNrText and the three button columns when they are missing. It can run more than
        /// once, because it calls itself when the stored layout does not match.
        /// </summary>
        private void SalesLinesInitializeLayout()
        {

            ValueList list;
            // The Exists check lets a second run, including the recursive one, reuse the list
            // instead of adding a second list with the same key. The items map the stored
            // line-type values 0, 1 and 2 to the captions shown in the LinieType drop-down.
            if (!GridLines.DisplayLayout.ValueLists.Exists("ValueListType"))
            {
                list = GridLines.DisplayLayout.ValueLists.Add("ValueListType");
                list.ValueListItems.Add(0, "Tekst");
                list.ValueListItems.Add(1, "Vare");
                list.ValueListItems.Add(2, "Finans");
            }

            // Each column that is shown increments this counter before taking it as its
            // VisiblePosition. Shown columns therefore get positions 1, 2, 3 and so on in code
            // order, and skipped optional columns leave no gaps. Example: with _form_type not 1
            // and every optional column off, LeveringsDato through Antal get 1 to 5, Pris gets 6,
            // RabatPct 7 and Ialt 8.
            Int32 diplaykey = 0;

            GridLines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

            GridLines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            GridLines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            GridLines.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;

            UltraGridBand band = GridLines.DisplayLayout.Bands[0];

            // The loop gives every existing column positions 1001, 1002 and so on. This keeps them
            // all behind the small positions that the shown columns get below. Each one is hidden,
            // registered with GridFilter.add, kept out of the column chooser and given a 20-pixel
            // minimum width. A column is visible afterwards only if a block below sets Hidden to
            // false.
            int vispos = 1000;

            for (int a = 0; a <= band.Columns.Count - 1; a++)
            {
                band.Columns[a].Hidden = true;

                GridFilter.add(band.Columns[a]);
                band.Columns[a].SortIndicator = SortIndicator.Disabled;

                // The assignment increments vispos before storing it, so the first column gets
                // 1001, not 1000.
                band.Columns[a].Header.VisiblePosition = vispos = vispos + 1;

                band.Columns[a].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                band.Columns[a].MinWidth = 20;

            }

            //line date
            diplaykey++;
            band.Columns["LeveringsDato"].Width = 85;
            band.Columns["LeveringsDato"].Header.VisiblePosition = diplaykey;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["LeveringsDato"].Style = ColumnStyle.Date;
            band.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            // Each block below that makes its column a tab stop also writes its key into
            // last_line_col. After all blocks, the field holds the last tab-stop column in display
            // order, ignoring the columns that are never tab stops.
            band.Columns["LeveringsDato"].TabStop = sales_settings.linedate_field_tab;
            band.Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;
            if (sales_settings.linedate_field_tab) last_line_col = "LeveringsDato";

            //line type
            diplaykey++;
            band.Columns["LinieType"].Width = 60;
            band.Columns["LinieType"].Header.VisiblePosition = diplaykey;
            band.Columns["LinieType"].Hidden = false;
            band.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // Uses the list created at the top of the method. DropDownList style limits the cell
            // to those three items. Nullable EmptyString with NullText " " shows an empty cell as
            // blank.
            band.Columns["LinieType"].ValueList = GridLines.DisplayLayout.ValueLists["ValueListType"];
            band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LinieType"].NullText = " ";
            band.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["LinieType"].Style = ColumnStyle.DropDownList;
            band.Columns["LinieType"].TabStop = sales_settings.linetype_field_tab;
            band.Columns["LinieType"].CellActivation = Activation.AllowEdit;
            if (sales_settings.linetype_field_tab) last_line_col = "LinieType";

            //product code
            diplaykey++;
            band.Columns["VareNr"].Width = 120;
            band.Columns["VareNr"].Header.VisiblePosition = diplaykey;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            band.Columns["VareNr"].CellActivation = Activation.AllowEdit;
            band.Columns["VareNr"].TabStop = true;
            // VareNr is always a tab stop and always overwrites last_line_col. The date and
            // line-type columns can therefore never be the final value, and the result is at least
            // "VareNr". Example: if quantity_field_tab is set and no later column tabs,
            // last_line_col ends as "Antal".
            last_line_col = "VareNr";

            //product name
            diplaykey++;
            // The product-name, quantity, location, unit and note widths come from sales_settings.
            // The other widths are fixed numbers.
            band.Columns["Betegnelse"].Width = sales_settings.line_column_product_width;
            band.Columns["Betegnelse"].Header.VisiblePosition = diplaykey;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Betegnelse"].CellActivation = Activation.AllowEdit;
            band.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Betegnelse"].TabStop = sales_settings.description_field_tab;
            band.Columns["Betegnelse"].TipStyleCell = TipStyle.Show;
            if (sales_settings.description_field_tab) last_line_col = "Betegnelse";

            // quantity
            diplaykey++;
            band.Columns["Antal"].Width = sales_settings.line_column_quantity_width;
            band.Columns["Antal"].Header.VisiblePosition = diplaykey;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Antal"].CellActivation = Activation.AllowEdit;
            band.Columns["Antal"].TabStop = sales_settings.quantity_field_tab;
            if (sales_settings.quantity_field_tab) last_line_col = "Antal";

            //quantity sent
            if (_form_type == 1)
            {
                diplaykey++;
                band.Columns["LevAntal"].Width = 100;
                band.Columns["LevAntal"].Header.VisiblePosition = diplaykey;
                band.Columns["LevAntal"].Hidden = false;
                band.Columns["LevAntal"].SortIndicator = SortIndicator.Disabled;
                band.Columns["LevAntal"].CellActivation = Activation.AllowEdit;
                last_line_col = "LevAntal";
            }

            //Location
            if (sales_settings.location_field)
            {
                diplaykey++;

                band.Columns["Lokation"].Width = sales_settings.line_column_location_width;
                band.Columns["Lokation"].Header.VisiblePosition = diplaykey;
                band.Columns["Lokation"].Hidden = false;
                band.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Lokation"].ValueList = cb_inven_locations;
                band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Lokation"].NullText = " ";
                band.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Lokation"].TabStop = sales_settings.location_field_tab;
                band.Columns["Lokation"].CellActivation = Activation.AllowEdit;
                if (sales_settings.location_field_tab) last_line_col = "Lokation";
            }
            //Dim
            if (sales_settings.dimensions_field && LicenseUtils.ModDim)
            {
                diplaykey++;

                band.Columns["Dim"].Width = 80;
                band.Columns["Dim"].Header.VisiblePosition = diplaykey;
                band.Columns["Dim"].Hidden = false;
                band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Dim"].ValueList = cbDim;
                band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Dim"].NullText = " ";
                band.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Dim"].TabStop = sales_settings.dimensions_field_tab;
                band.Columns["Dim"].CellActivation = Activation.AllowEdit;
                if (sales_settings.dimensions_field_tab) last_line_col = "Dim";
            }
            //Cost price
            if (sales_settings.cost_price)
            {
                diplaykey++;

                band.Columns["VareKøbsPris"].Width = 100;
                band.Columns["VareKøbsPris"].Header.VisiblePosition = diplaykey;
                band.Columns["VareKøbsPris"].Hidden = false;
                band.Columns["VareKøbsPris"].TabStop = sales_settings.cost_price_tab;
                band.Columns["VareKøbsPris"].CellActivation = Activation.AllowEdit;
                band.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;
                if (sales_settings.cost_price_tab) last_line_col = "VareKøbsPris";
            }

            //prislikste
            if (sales_settings.list_price)
            {
                diplaykey++;

                band.Columns["list_price"].Width = 100;
                band.Columns["list_price"].Header.VisiblePosition = diplaykey;
                band.Columns["list_price"].Hidden = false;
                band.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                band.Columns["list_price"].TabStop = sales_settings.list_price_tab;
                band.Columns["list_price"].CellActivation = Activation.AllowEdit;
                if (sales_settings.list_price_tab) last_line_col = "list_price";
            }


            //Avance
            if (sales_settings.avance && LicenseUtils.ModAvance)
            {
                diplaykey++;

                band.Columns["Avance"].Width = 100;
                band.Columns["Avance"].Header.VisiblePosition = diplaykey;
                band.Columns["Avance"].Hidden = false;
                band.Columns["Avance"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Avance"].TabStop = sales_settings.avance_tab;
                band.Columns["Avance"].CellActivation = Activation.AllowEdit;
                if (sales_settings.avance_tab) last_line_col = "Avance";
            }

            // Price
            if (!line_price_with_VAT)
            {
                diplaykey++;
                band.Columns["Pris"].Width = 100;
                band.Columns["Pris"].Header.VisiblePosition = diplaykey;
                band.Columns["Pris"].Hidden = false;
                band.Columns["Pris"].TabStop = sales_settings.price_field_tab;
                band.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Pris"].CellActivation = Activation.AllowEdit;
                band.Columns["Pris"].MinValue = 0;
                if (sales_settings.price_field_tab) last_line_col = "Pris";
            }
            
            if (line_price_with_VAT)
            {
                diplaykey++;
                // Pris_VAT is added to the band only when the bound data does not already have it.
                // The Exists check keeps a rerun from adding it twice.
                if (!band.Columns.Exists("Pris_VAT")) band.Columns.Add("Pris_VAT");

                band.Columns["Pris_VAT"].Width = 100;
                band.Columns["Pris_VAT"].Header.VisiblePosition = diplaykey;
                band.Columns["Pris_VAT"].Hidden = false;
                band.Columns["Pris_VAT"].TabStop = sales_settings.price_field_tab;
                band.Columns["Pris_VAT"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Pris_VAT"].CellActivation = Activation.AllowEdit;
                band.Columns["Pris_VAT"].MinValue = 0;
                if (sales_settings.price_field_tab) last_line_col = "Pris_VAT";
            }

            // Discount
            diplaykey++;
            band.Columns["RabatPct"].Width = 100;
            band.Columns["RabatPct"].Header.VisiblePosition = diplaykey;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            band.Columns["RabatPct"].TabStop = sales_settings.discount_field_tab;
            band.Columns["RabatPct"].CellActivation = Activation.AllowEdit;
            band.Columns["RabatPct"].MinValue = 0;
            if (sales_settings.discount_field_tab) last_line_col = "RabatPct";

            // Total price of the line
            if (!line_price_with_VAT)
            {
                diplaykey++;
                band.Columns["Ialt"].Width = 100;
                band.Columns["Ialt"].Header.VisiblePosition = diplaykey;
                band.Columns["Ialt"].Hidden = false;
                band.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Ialt"].CellActivation = Activation.NoEdit;
                band.Columns["Ialt"].TabStop = false;
            }

            if (line_price_with_VAT)
            {
                diplaykey++;
                if (!band.Columns.Exists("Ialt_VAT")) band.Columns.Add("Ialt_VAT");

                band.Columns["Ialt_VAT"].Width = 100;
                band.Columns["Ialt_VAT"].Header.VisiblePosition = diplaykey;
                band.Columns["Ialt_VAT"].Hidden = false;
                band.Columns["Ialt_VAT"].TabStop = false;
                band.Columns["Ialt_VAT"].CellActivation = Activation.NoEdit;
                band.Columns["Ialt_VAT"].SortIndicator = SortIndicator.Disabled;
            }

            // Unit
            if (sales_settings.line_column_unit)
            {
                diplaykey++;

                band.Columns["Enhed"].Width = sales_settings.line_column_unit_width;
                band.Columns["Enhed"].Header.VisiblePosition = diplaykey;
                band.Columns["Enhed"].Hidden = false;
                band.Columns["Enhed"].TabStop = sales_settings.line_column_unit_tab;
                band.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Middle;
                band.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["Enhed"].CellActivation = Activation.AllowEdit;
                if (sales_settings.line_column_unit_tab) last_line_col = "Enhed";
            }

            // Note
            if (sales_settings.line_column_note)
            {
                diplaykey++;

                band.Columns["note"].Width = sales_settings.line_column_note_width;
                band.Columns["note"].Header.VisiblePosition = diplaykey;
                band.Columns["note"].Hidden = false;
                band.Columns["note"].TabStop = sales_settings.line_column_note_tab;
                band.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["note"].CellAppearance.TextVAlign = VAlign.Middle;
                band.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["note"].CellActivation = Activation.AllowEdit;
                if (sales_settings.line_column_note_tab) last_line_col = "note";
            }

            // Text on line
            diplaykey++;

            // NotatText is always shown and is added when missing, with string DataType.
            // ActivateOnly lets the cell take focus without being edited. It is kept out of the
            // column chooser and never becomes a tab stop.
            if (!band.Columns.Exists("NotatText")) band.Columns.Add("NotatText");

            band.Columns["NotatText"].Style = ColumnStyle.Default;
            band.Columns["NotatText"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["NotatText"].DataType = typeof(string);
            band.Columns["NotatText"].Hidden = false;
            band.Columns["NotatText"].Header.VisiblePosition = diplaykey;
            band.Columns["NotatText"].Width = 50;
            band.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["NotatText"].CellActivation = Activation.ActivateOnly;
            band.Columns["NotatText"].TabStop = false;
            band.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;
            band.Columns["NotatText"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            //batch on line
            if (LicenseUtils.ModBatchSerie)
            {
                // BatchNoText and SerieNrText are shown only under the ModBatchSerie license, each
                // taking its own position. Both are read-only string columns that are never tab
                // stops.
                diplaykey++;

                if (!band.Columns.Exists("BatchNoText")) band.Columns.Add("BatchNoText");

                band.Columns["BatchNoText"].Style = ColumnStyle.Default;
                band.Columns["BatchNoText"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["BatchNoText"].DataType = typeof(string);
                band.Columns["BatchNoText"].Hidden = false;
                band.Columns["BatchNoText"].Header.VisiblePosition = diplaykey;
                band.Columns["BatchNoText"].Width = 50;
                band.Columns["BatchNoText"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["BatchNoText"].CellActivation = Activation.NoEdit;
                band.Columns["BatchNoText"].TabStop = false;
                band.Columns["BatchNoText"].SortIndicator = SortIndicator.Disabled;
                band.Columns["BatchNoText"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                //serial number on line
                diplaykey++;

                if (!band.Columns.Exists("SerieNrText")) band.Columns.Add("SerieNrText");

                band.Columns["SerieNrText"].Style = ColumnStyle.Default;
                band.Columns["SerieNrText"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["SerieNrText"].DataType = typeof(string);
                band.Columns["SerieNrText"].Hidden = false;
                band.Columns["SerieNrText"].Header.VisiblePosition = diplaykey;
                band.Columns["SerieNrText"].Width = 50;
                band.Columns["SerieNrText"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["SerieNrText"].CellActivation = Activation.NoEdit;
                band.Columns["SerieNrText"].TabStop = false;
                band.Columns["SerieNrText"].SortIndicator = SortIndicator.Disabled;
                band.Columns["SerieNrText"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }

            // The remark button
            diplaykey++;

            // RemarkButton, DeleteButton and DragButton are added as needed and always take the
            // last three visible positions. Their 20-pixel width matches the MinWidth they set.
            if (!band.Columns.Exists("RemarkButton")) band.Columns.Add("RemarkButton");

            band.Columns["RemarkButton"].Style = ColumnStyle.Button;
            band.Columns["RemarkButton"].Hidden = false;
            band.Columns["RemarkButton"].Header.VisiblePosition = diplaykey;
            band.Columns["RemarkButton"].Width = 20;
            band.Columns["RemarkButton"].CellActivation = Activation.NoEdit;
            band.Columns["RemarkButton"].TabStop = false;
            band.Columns["RemarkButton"].MinWidth = 20;
            band.Columns["RemarkButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["RemarkButton"].CellAppearance.Image = Landaro.Salg.Properties.Resources.popup;
            band.Columns["RemarkButton"].CellButtonAppearance.ImageBackground = Landaro.Salg.Properties.Resources.popup;
            band.Columns["RemarkButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            // The delete button
            diplaykey++;

            if (!band.Columns.Exists("DeleteButton")) band.Columns.Add("DeleteButton");

            band.Columns["DeleteButton"].Style = ColumnStyle.Button;
            band.Columns["DeleteButton"].Hidden = false;
            band.Columns["DeleteButton"].Header.VisiblePosition = diplaykey;
            band.Columns["DeleteButton"].Width = 20;
            band.Columns["DeleteButton"].CellActivation = Activation.NoEdit;
            band.Columns["DeleteButton"].TabStop = false;
            band.Columns["DeleteButton"].MinWidth = 20;
            band.Columns["DeleteButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DeleteButton"].CellAppearance.Image = Landaro.Salg.Properties.Resources.Delete_16bit;
            band.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Landaro.Salg.Properties.Resources.Delete_16bit;
            band.Columns["DeleteButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            diplaykey++;

            if (!band.Columns.Exists("DragButton")) band.Columns.Add("DragButton");

            band.Columns["DragButton"].Width = 20;
            band.Columns["DragButton"].Hidden = false;
            // Clicking the drag column selects the whole row. CellActivation Disabled keeps the
            // cell itself from being activated.
            band.Columns["DragButton"].CellClickAction = CellClickAction.RowSelect;
            band.Columns["DragButton"].CellAppearance.Image = Landaro.Salg.Properties.Resources.move_blue_16bit;
            band.Columns["DragButton"].TabStop = false;
            band.Columns["DragButton"].CellActivation = Activation.Disabled;
            band.Columns["DragButton"].Header.VisiblePosition = diplaykey;
            band.Columns["DragButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            band.Columns["DragButton"].CellButtonAppearance.ImageBackground = Landaro.Salg.Properties.Resources.Delete_16bit;
            band.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DragButton"].MinWidth = 20;
            band.Columns["DragButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            diplaykey++;

            // LinieNr is hidden but gets SortIndicator Ascending, so grid rows are ordered by line
            // number. Every other column has sorting indicators disabled.
            band.Columns["LinieNr"].Width = 100;
            band.Columns["LinieNr"].Header.VisiblePosition = diplaykey;
            band.Columns["LinieNr"].Hidden = true;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;

            // Captions are set for every keyed column, including ones hidden above. Cost and list
            // price show GlobalVar.ActiveStdValuta in brackets, while the price and total columns
            // show _valuta_label.
            band.Columns["LeveringsDato"].Header.Caption = Dansk.lev_dato;
            band.Columns["LinieType"].Header.Caption = Dansk.linie_type;
            band.Columns["VareNr"].Header.Caption = Dansk.nummer;
            band.Columns["Betegnelse"].Header.Caption = Dansk.vbetegnelse;
            band.Columns["Antal"].Header.Caption = Dansk.antal;
            band.Columns["LevAntal"].Header.Caption = Dansk.lev_nu;
            band.Columns["Lokation"].Header.Caption = Dansk.lagersted;
            band.Columns["Dim"].Header.Caption = Dansk.dim;
            band.Columns["VareKøbsPris"].Header.Caption = Dansk.kostpris + " (" + GlobalVar.ActiveStdValuta + ")";
            band.Columns["list_price"].Header.Caption = Dansk.listepris + " (" + GlobalVar.ActiveStdValuta + ")";
            band.Columns["Avance"].Header.Caption = Dansk.avakancea + " %";
            band.Columns["Pris"].Header.Caption = Dansk.pris + " (" + _valuta_label + ")";
            band.Columns["RabatPct"].Header.Caption = Dansk.rabatpct;
            band.Columns["Ialt"].Header.Caption = Dansk.ialt + " (" + _valuta_label + ")";
            band.Columns["Enhed"].Header.Caption = Dansk.enhed;
            band.Columns["note"].Header.Caption = Dansk.intern_note;
            band.Columns["LinieNr"].Header.Caption = Dansk.linie_nr;

            // These columns exist only when added in this run or an earlier one, so their captions
            // are guarded by Exists.
            if (band.Columns.Exists("Pris_VAT")) band.Columns["Pris_VAT"].Header.Caption = Dansk.pris + " (" + _valuta_label + ")";
            if (band.Columns.Exists("Ialt_VAT")) band.Columns["Ialt_VAT"].Header.Caption = Dansk.ialt + " (" + _valuta_label + ")";

            if (band.Columns.Exists("NotatText")) band.Columns["NotatText"].Header.Caption = Dansk.note;
            if (band.Columns.Exists("BatchNoText")) band.Columns["BatchNoText"].Header.Caption = Dansk.B;
            if (band.Columns.Exists("SerieNrText")) band.Columns["SerieNrText"].Header.Caption = Dansk.S;

            // The three button columns get empty header captions.
            if (band.Columns.Exists("RemarkButton")) band.Columns["RemarkButton"].Header.Caption = "";
            if (band.Columns.Exists("DeleteButton")) band.Columns["DeleteButton"].Header.Caption = "";
            if (band.Columns.Exists("DragButton")) band.Columns["DragButton"].Header.Caption = "";

            // The form's own row-select and click-to-edit overrides are set first, and
            // ultragrid.set_grid_override_settings is applied after them.
            GridLines.DisplayLayout.Override.SelectTypeRow = SelectType.Single;

            GridLines.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;

            ultragrid.set_grid_override_settings(GridLines);

            // Deleting rows gives no prompt. Before the stored layout is loaded, the layout built
            // so far is saved as bytes in df_grid_display_lines as the default.
            GridLines.DisplayLayout.ShowDeleteRowsPrompt = false;
            /* ###################################################################################################################################  */
            //store grid settings for the first time
            df_grid_display_lines = ultragrid.get_displaylayout(GridLines);

            //update settings from database if any are present
            ultragrid.sel_displaylayout(GridLines, _form_type);
            /* ###################################################################################################################################  */
            //check if columns in grid udpated

            // Get the current display layout
            UltraGridLayout model;

            //defult layout
            model = new UltraGridLayout();
            // The bytes were taken before sel_displaylayout ran. This model therefore holds the
            // code-built default layout, while GridLines now holds whatever layout was stored for
            // this _form_type.
            using (var stream = new System.IO.MemoryStream(df_grid_display_lines))
            {
                model.Load(
                    stream,
                    PropertyCategories.All
                );
            }

            // Collects the visible columns of every band in the default model. Contains checks by
            // reference, so it only stops the same column object being added twice.
            var v_columns_m = new List<UltraGridColumn>();
            foreach (var bnd in model.Bands)
            {
                foreach (var dc in bnd.Columns)
                {
                    if(!dc.Hidden && !v_columns_m.Contains(dc))
                        v_columns_m.Add(dc);
                }
            }

            // Collects the live grid's visible columns in the same way, for comparison with the
            // default model.
            var v_columns_c = new List<UltraGridColumn>();
            foreach (var bnd in GridLines.DisplayLayout.Bands)
            {
                foreach (var cc in bnd.Columns)
                {
                    if (!cc.Hidden && !v_columns_c.Contains(cc))
                        v_columns_c.Add(cc);
                }
            }

            // Every key visible in both layouts is removed from both lists. What is left is
            // columns visible in only one layout. Example: if the stored layout shows Lokation but
            // location_field is now off, v_columns_c keeps Lokation, its Count is 1, and the
            // rebuild below runs.
            List<string> test = v_columns_m.Select(dc => dc.Key).Intersect(v_columns_c.Select(cc => cc.Key)).ToList();
            if (test.Count() != 0)
            {
                foreach (var key in test.ToList())
                {
                    var selected_model_column = v_columns_m.Where(k => k.Key == key).FirstOrDefault();
                    var selected_live_grid_column = v_columns_c.Where(k => k.Key == key).FirstOrDefault();

                    if (selected_model_column != null && selected_live_grid_column != null)
                    {
                        v_columns_m.Remove(selected_model_column);
                        v_columns_c.Remove(selected_live_grid_column);
                    }
                }
            }

            // A visible-column mismatch in either direction calls ultragrid.del_displaylayout with
            // the grid's name and _form_type. The method then runs again from the top, and
            // afterwards ultragrid.upd_displaylayout is called with an empty byte array, the grid,
            // _form_type and true. When the nested run returns, this outer run carries on with the
            // steps below.
            if (v_columns_m.Count != 0 || v_columns_c.Count != 0)
            {
                //remove old settings
                ultragrid.del_displaylayout(GridLines.Name.ToString(), _form_type);

                //reinitialize grid
                SalesLinesInitializeLayout();

                //update settings for user
                ultragrid.upd_displaylayout(new byte[] { }, GridLines, _form_type, true);
            }
            /* ###################################################################################################################################  */

            GridValues.amount_decimal_column(band.Columns["Antal"]);
            // Decimal formatting is applied to the numeric columns whether they are shown or not.
            // The VAT variants are guarded by Exists, and the two total columns pass true as the
            // second argument.
            GridValues.amount_decimal_column(band.Columns["LevAntal"]);
            GridValues.amount_decimal_column(band.Columns["VareKøbsPris"]);
            GridValues.amount_decimal_column(band.Columns["list_price"]);
            GridValues.amount_decimal_column(band.Columns["Avance"]);
            GridValues.amount_decimal_column(band.Columns["Pris"]);
            if (band.Columns.Exists("Pris_VAT")) GridValues.amount_decimal_column(band.Columns["Pris_VAT"]);
            GridValues.amount_decimal_column(band.Columns["RabatPct"]);
            GridValues.amount_decimal_column(band.Columns["Ialt"], true);
            if (band.Columns.Exists("Ialt_VAT")) GridValues.amount_decimal_column(band.Columns["Ialt_VAT"], true);

            // With auto-complete on, VareNr becomes a DropDown over CbProductsOnLines, suggesting
            // matches as the user types. Otherwise its value list is cleared, leaving a plain
            // entry cell.
            if (sales_settings.sales_product_lines_auto_complete == true)
            {
                band.Columns["VareNr"].Style = ColumnStyle.DropDown;
                band.Columns["VareNr"].ValueList = CbProductsOnLines;
                band.Columns["VareNr"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            }
            else
            {
                band.Columns["VareNr"].ValueList = null;
            }

            // These value lists are set again after the stored layout has been applied, under the
            // same conditions that showed the columns.
            if (sales_settings.location_field) band.Columns["Lokation"].ValueList = cb_inven_locations;
            if (sales_settings.dimensions_field && LicenseUtils.ModDim)band.Columns["Dim"].ValueList = cbDim;
        }

    }
}
