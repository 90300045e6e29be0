/*
 * Builds the column layout of the purchase-order line grid, then reconciles it with the layout
 * that ultragrid.sel_displaylayout leaves on the grid. Every existing column is first hidden and
 * locked down. The code then reveals a fixed sequence of columns, and adds optional ones depending
 * on creditor settings, license flags, order form type and archive state. Unbound indicator and
 * button columns are created on demand. A byte snapshot of this code-built layout is taken before
 * sel_displaylayout runs. If the visible column keys differ afterwards, the saved layout is
 * deleted, the method reruns itself and upd_displaylayout is called, before decimal formats and
 * value lists are applied last.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Utilities;
using System.Data.Entity.Core.Objects;
using System.IO;

namespace Landaro.Kob
{
    public partial class PurchaseOrder : System.Windows.Forms.Form
    {
        #region "GridLines - Funktioner"

        ///<summary>Sætter Grid Layout
        /// </summary>
        private void GridLinesInitializeLayout()
        {
            // Held for the whole method because the value lists for line type, tax code, location
            // and dimension are looked up by key from this same layout object.
            UltraGridLayout oGridLayout = this.GridLines.DisplayLayout;

            // Running display position for visible columns, incremented before each use so the
            // first visible column gets 1; optional blocks increment it only when they show their
            // column, so positions stay gapless, e.g. with Lokation off and Dim on, Antal is 5 and
            // Dim is 6.
            int iColumnPos = 0;

            UltraGridBand band = oGridLayout.Bands[0];

            // Angiver synlighed på kolonnerne
            int iPos = band.Columns.Count;
            // iPos starts at the column count and is decremented before assignment, so with 20
            // columns the first column gets position 19 and the last gets 0, giving hidden columns
            // a reversed default order.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                // Each column is assigned to GridFilter.@default in turn, so after the loop it
                // holds the last column of the band.
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
                band.Columns[i].Header.VisiblePosition = (iPos = iPos - 1);
                // No later block sets this back, so the bound columns present here stay out of the
                // column chooser; columns added further down are only covered if they already
                // exist when this loop runs, as on a rerun.
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns[i].MinWidth = 20;
                // In archive mode every column present is disabled; later blocks that set
                // CellActivation (Ialt, the indicators, the buttons) override this per column.
                if (this.IsArchive) band.Columns[i].CellActivation = Activation.Disabled; else band.Columns[i].CellActivation = Activation.AllowEdit;
            }

            // Leveringsdato
            iColumnPos++;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 90;
            band.Columns["LeveringsDato"].Header.VisiblePosition = iColumnPos;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["LeveringsDato"].Style = ColumnStyle.DateWithoutDropDown;
            band.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            // Tab stops for most columns come from creditor settings, so keyboard navigation skips
            // whichever columns the configuration marks off.
            band.Columns["LeveringsDato"].TabStop = Landaro.Parameters.creditor_settings.linedate_field_tab;

            //Linietype
            iColumnPos++;
            band.Columns["LinieType"].Header.Caption = "Linietype";
            band.Columns["LinieType"].Width = 80;
            band.Columns["LinieType"].Header.VisiblePosition = iColumnPos;
            band.Columns["LinieType"].Hidden = false;
            // Binds the cell to the value list registered on this layout under "VL_LineType";
            // together with DropDownList below, the user can only choose listed entries.
            band.Columns["LinieType"].ValueList = oGridLayout.ValueLists["VL_LineType"];
            band.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // A null value is stored as an empty string and drawn as the single space from
            // NullText, so an unset line type shows a blank cell.
            band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LinieType"].NullText = " ";
            band.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["LinieType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            band.Columns["LinieType"].TabStop = Landaro.Parameters.creditor_settings.linetype_field_tab;

            //Varenr
            iColumnPos++;
            band.Columns["VareNr"].Header.Caption = "Nummer";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = iColumnPos;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            band.Columns["VareNr"].TabStop = true;

            // Betegnelse
            iColumnPos++;
            band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band.Columns["Betegnelse"].Width = 250;
            band.Columns["Betegnelse"].Header.VisiblePosition = iColumnPos;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            // FormattedText makes the cell render the value as formatted text rather than plain
            // characters.
            band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Betegnelse"].TabStop = Landaro.Parameters.creditor_settings.description_field_tab;

            // Antal
            iColumnPos++;
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 100;
            band.Columns["Antal"].Header.VisiblePosition = iColumnPos;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Antal"].TabStop = Landaro.Parameters.creditor_settings.quantity_field_tab;

            // Lokation
            if (Landaro.Parameters.creditor_settings.location_field)
            {
                // Lokation is shown only when the location setting is on; otherwise it keeps the
                // hidden state from the loop and takes no position.
                iColumnPos++;
                band.Columns["Lokation"].Header.Caption = "Lagersted";
                band.Columns["Lokation"].Width = 80;
                band.Columns["Lokation"].Header.VisiblePosition = iColumnPos;
                band.Columns["Lokation"].Hidden = false;
                band.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                band.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Lokation"].TabStop = Landaro.Parameters.creditor_settings.location_field_tab;
            }

            // Dimension
            if (Landaro.Parameters.creditor_settings.dimensions_field && LicenseUtils.ModDim)
            {
                // Dimension needs both the creditor setting and the ModDim license; its value list
                // is attached further down under the same condition.
                iColumnPos++;
                band.Columns["Dim"].Header.Caption = "Dimension";
                band.Columns["Dim"].Width = 80;
                band.Columns["Dim"].Header.VisiblePosition = iColumnPos;
                band.Columns["Dim"].Hidden = false;
                band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                band.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Dim"].TabStop = Landaro.Parameters.creditor_settings.dimensions_field_tab;
            }

            // Pris
            iColumnPos++;
            // The caption carries the currency label, so with CurrencyLabel "EUR" the header reads
            // "Pris (EUR)".
            band.Columns["Pris"].Header.Caption = "Pris (" + CurrencyLabel + ")";
            band.Columns["Pris"].Width = 85;
            band.Columns["Pris"].Header.VisiblePosition = iColumnPos;
            band.Columns["Pris"].Hidden = false;
            band.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Pris"].TabStop = Landaro.Parameters.creditor_settings.price_field_tab;

            // Avance
            if (Landaro.Parameters.creditor_settings.avance && LicenseUtils.ModAvance)
            {
                // No caption is set for Avance, so it keeps whatever header text the column
                // already has.
                iColumnPos++;
                band.Columns["Avance"].Width = 100;
                band.Columns["Avance"].Header.VisiblePosition = iColumnPos;
                band.Columns["Avance"].Hidden = false;
                band.Columns["Avance"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Avance"].TabStop = Landaro.Parameters.creditor_settings.avance_tab;
            }

            // Rabat
            iColumnPos++;
            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["RabatPct"].Width = 70;
            band.Columns["RabatPct"].Header.VisiblePosition = iColumnPos;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            band.Columns["RabatPct"].TabStop = Landaro.Parameters.creditor_settings.discount_field_tab;

            // Ialt
            iColumnPos++;
            band.Columns["Ialt"].Header.Caption = "I alt (" + CurrencyLabel + ")";
            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = iColumnPos;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Ialt"].TabStop = false;
            band.Columns["Ialt"].CellActivation = Activation.Disabled;

            // Projekt/Arbejdsordre # / Arbejdsgang #
            if ((LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre) && (this.OrderFormType == OrderFormType.PurchaseOrder || (this.OrderFormType == OrderFormType.BlankOrder && this.IsArchive)))
            {
                // Ordrenummer/Arbejdsordrenummer
                if (Landaro.Parameters.creditor_settings.external_no_field)
                {
                    iColumnPos++;
                    band.Columns["Proj_hvd_id"].Header.Caption = "Arbejdsordre";
                    band.Columns["Proj_hvd_id"].Width = 90;
                    band.Columns["Proj_hvd_id"].Header.VisiblePosition = iColumnPos;
                    band.Columns["Proj_hvd_id"].Hidden = false;
                    // Work-order cells pick values from CbWorkOrderId instead of a list from the
                    // layout's ValueLists.
                    band.Columns["Proj_hvd_id"].ValueList = CbWorkOrderId;
                    band.Columns["Proj_hvd_id"].CellAppearance.TextHAlign = HAlign.Right;
                    band.Columns["Proj_hvd_id"].SortIndicator = SortIndicator.Disabled;
                    band.Columns["Proj_hvd_id"].TabStop = Landaro.Parameters.creditor_settings.external_no_field_tab;
                }

                // Salgspris
                if (Landaro.Parameters.creditor_settings.sales_price_field)
                {
                    iColumnPos++;
                    band.Columns["sales_price"].Header.Caption = "Salgspris";
                    band.Columns["sales_price"].Width = 80;
                    band.Columns["sales_price"].Header.VisiblePosition = iColumnPos;
                    band.Columns["sales_price"].Hidden = false;
                    band.Columns["sales_price"].TabStop = Landaro.Parameters.creditor_settings.sales_price_field_tab;
                }
            }

            // list_price
            if ((Landaro.Parameters.creditor_settings.list_price && this.OrderFormType == OrderFormType.PurchaseOrder) || (this.OrderFormType == OrderFormType.BlankOrder && this.IsArchive))
            {
                // Operator grouping means an archived blank order shows Listepris even when the
                // list_price setting is off, while a purchase order needs the setting on.
                iColumnPos++;
                band.Columns["list_price"].Header.Caption = "Listepris";
                band.Columns["list_price"].Width = 80;
                band.Columns["list_price"].Header.VisiblePosition = iColumnPos;
                band.Columns["list_price"].Hidden = false;
                band.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                band.Columns["list_price"].TabStop = Landaro.Parameters.creditor_settings.list_price_tab;
            }

            // Moms
            if (Landaro.Parameters.creditor_settings.tax_code)
            {
                iColumnPos++;
                band.Columns["tax_code"].Header.Caption = "Momskode";
                band.Columns["tax_code"].Width = 80;
                band.Columns["tax_code"].Header.VisiblePosition = iColumnPos;
                band.Columns["tax_code"].Hidden = false;
                // Same pattern as Linietype: tax codes come from "VL_TaxCode", nulls become empty
                // strings shown as a space, and input is limited to the list.
                band.Columns["tax_code"].ValueList = oGridLayout.ValueLists["VL_TaxCode"];
                band.Columns["tax_code"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["tax_code"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["tax_code"].NullText = " ";
                band.Columns["tax_code"].SortIndicator = SortIndicator.Disabled;
                band.Columns["tax_code"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                band.Columns["tax_code"].TabStop = Landaro.Parameters.creditor_settings.tax_code_tab;
            }

            // Enhed
            if (Landaro.Parameters.creditor_settings.line_column_unit)
            {
                iColumnPos++;
                band.Columns["Enhed"].Header.Caption = "Enhed";
                band.Columns["Enhed"].Width = 70;
                band.Columns["Enhed"].Header.VisiblePosition = iColumnPos;
                band.Columns["Enhed"].Hidden = false;
                band.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Middle;
                band.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["Enhed"].TabStop = Landaro.Parameters.creditor_settings.line_column_unit_tab;
            }

            // note
            if (Landaro.Parameters.creditor_settings.line_column_note)
            {
                iColumnPos++;
                // As with Avance, no caption is assigned to the note column.
                band.Columns["note"].Width = 150;
                band.Columns["note"].Header.VisiblePosition = iColumnPos;
                band.Columns["note"].Hidden = false;
                band.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["note"].CellAppearance.TextVAlign = VAlign.Middle;
                band.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["note"].TabStop = Landaro.Parameters.creditor_settings.line_column_note_tab;
            }

            // This increment is unconditional because NotatText is always shown, whatever the
            // settings or archive state.
            iColumnPos++;
            // NotatText
            if (!band.Columns.Exists("NotatText")) band.Columns.Add("NotatText");
            band.Columns["NotatText"].Style = ColumnStyle.Default;
            band.Columns["NotatText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            // The unbound column is typed as string and disabled below, so it only displays an
            // indicator and cannot be edited or tabbed into.
            band.Columns["NotatText"].DataType = typeof(System.String);
            band.Columns["NotatText"].Hidden = false;
            band.Columns["NotatText"].TabStop = false;
            band.Columns["NotatText"].Header.VisiblePosition = iColumnPos;
            band.Columns["NotatText"].Header.Caption = "N";
            band.Columns["NotatText"].Width = 30;
            band.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;
            band.Columns["NotatText"].CellActivation = Activation.Disabled;

            // Indsatsvarer
            if (LicenseUtils.ModBatchSerie)
            {
                // Batchnr
                iColumnPos++;
                // Batch and serial indicator columns exist only with the ModBatchSerie license,
                // each created on demand like NotatText.
                if (!band.Columns.Exists("BatchNoText")) band.Columns.Add("BatchNoText");
                band.Columns["BatchNoText"].Style = ColumnStyle.Default;
                band.Columns["BatchNoText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["BatchNoText"].DataType = typeof(System.String);
                band.Columns["BatchNoText"].Hidden = false;
                band.Columns["BatchNoText"].Header.VisiblePosition = iColumnPos;
                band.Columns["BatchNoText"].Header.Caption = "B";
                band.Columns["BatchNoText"].Width = 50;
                band.Columns["BatchNoText"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["BatchNoText"].SortIndicator = SortIndicator.Disabled;
                // Equal MinWidth and MaxWidth pin the column at 50 pixels so the user cannot
                // resize it.
                band.Columns["BatchNoText"].MinWidth = 50;
                band.Columns["BatchNoText"].MaxWidth = 50;
                band.Columns["BatchNoText"].TabStop = false;
                band.Columns["BatchNoText"].CellActivation = Activation.Disabled;

                // Serienr
                iColumnPos++;
                if (!band.Columns.Exists("SerieNrText")) band.Columns.Add("SerieNrText");
                band.Columns["SerieNrText"].Style = ColumnStyle.Default;
                band.Columns["SerieNrText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["SerieNrText"].DataType = typeof(System.String);
                band.Columns["SerieNrText"].Hidden = false;
                band.Columns["SerieNrText"].Header.VisiblePosition = iColumnPos;
                band.Columns["SerieNrText"].Header.Caption = "S";
                band.Columns["SerieNrText"].Width = 50;
                band.Columns["SerieNrText"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["SerieNrText"].SortIndicator = SortIndicator.Disabled;
                band.Columns["SerieNrText"].MinWidth = 50;
                band.Columns["SerieNrText"].MaxWidth = 50;
                band.Columns["SerieNrText"].TabStop = false;
                band.Columns["SerieNrText"].CellActivation = Activation.Disabled;
            }

            // Remark
            if (!this.IsArchive)
            {
                // Notatknap
                iColumnPos++;
                if (!band.Columns.Exists("RemarkButton")) band.Columns.Add("RemarkButton");
                band.Columns["RemarkButton"].Style = ColumnStyle.Button;
                band.Columns["RemarkButton"].Hidden = false;
                band.Columns["RemarkButton"].Header.VisiblePosition = iColumnPos;
                band.Columns["RemarkButton"].Width = 20;
                // NoEdit lets the cell be activated so its button can be clicked, while its
                // content stays uneditable.
                band.Columns["RemarkButton"].CellActivation = Activation.NoEdit;
                band.Columns["RemarkButton"].TabStop = false;
                band.Columns["RemarkButton"].MinWidth = 20;
                band.Columns["RemarkButton"].SortIndicator = SortIndicator.Disabled;
                band.Columns["RemarkButton"].CellAppearance.Image = Properties.Resources.popup;
                band.Columns["RemarkButton"].CellButtonAppearance.ImageBackground = Properties.Resources.popup;
                band.Columns["RemarkButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                if (band.Columns.Exists("RemarkButton")) band.Columns["RemarkButton"].Header.Caption = "";

                // Sletteknap
                iColumnPos++;
                if (!band.Columns.Exists("DeleteButton")) band.Columns.Add("DeleteButton");
                band.Columns["DeleteButton"].Style = ColumnStyle.Button;
                band.Columns["DeleteButton"].Hidden = false;
                band.Columns["DeleteButton"].Header.VisiblePosition = iColumnPos;
                band.Columns["DeleteButton"].Width = 20;
                band.Columns["DeleteButton"].CellActivation = Activation.NoEdit;
                band.Columns["DeleteButton"].TabStop = false;
                band.Columns["DeleteButton"].MinWidth = 20;
                band.Columns["DeleteButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
                band.Columns["DeleteButton"].CellAppearance.Image = Properties.Resources.Delete_16bit;
                band.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
                band.Columns["DeleteButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                if (band.Columns.Exists("DeleteButton")) band.Columns["DeleteButton"].Header.Caption = "";

                // Drag'n'drop knap
                iColumnPos++;
                if (!band.Columns.Exists("DragButton")) band.Columns.Add("DragButton");
                band.Columns["DragButton"].Width = 20;
                band.Columns["DragButton"].Hidden = false;
                // Clicking the drag handle selects the whole row instead of entering a cell.
                band.Columns["DragButton"].CellClickAction = CellClickAction.RowSelect;
                band.Columns["DragButton"].CellAppearance.Image = Properties.Resources.Move_16bit;
                band.Columns["DragButton"].TabStop = false;
                band.Columns["DragButton"].CellActivation = Activation.Disabled;
                band.Columns["DragButton"].Header.VisiblePosition = iColumnPos;
                band.Columns["DragButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns["DragButton"].CellButtonAppearance.ImageBackground = Properties.Resources.Move_16bit;
                band.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
                band.Columns["DragButton"].MinWidth = 20;
                band.Columns["DragButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                if (band.Columns.Exists("DragButton")) band.Columns["DragButton"].Header.Caption = "";
            }

            // Passes grid-wide overrides, among them AutoFitStyle.ExtendLastColumn,
            // CellClickAction.EditAndSelectText and RowSelectorNumberStyle.ListIndex, plus a 30
            // and further flags whose effect lies inside the helper.
            ultragrid.set_grid_override_settings(GridLines, true, true, true, true, 30, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText, null, RowSelectorNumberStyle.ListIndex, null, 0);
            // The snapshot is taken before sel_displaylayout, so df_grid_display_lines holds the
            // layout exactly as built by the code above.
            this.df_grid_display_lines = ultragrid.get_displaylayout(this.GridLines);
            ultragrid.sel_displaylayout(this.GridLines, this.ThisName);

            // Deserializing the snapshot into a separate UltraGridLayout lets its columns be
            // listed without changing the grid's own layout.
            var qualifiedLayout = new UltraGridLayout();
            var bytes = new MemoryStream(this.df_grid_display_lines);
            qualifiedLayout.Load(bytes, Infragistics.Win.UltraWinGrid.PropertyCategories.All);

            var allCustomColumns = new List<Infragistics.Win.UltraWinGrid.UltraGridColumn>();
            foreach (var b in qualifiedLayout.Bands)
            {
                foreach (var col in b.Columns)
                {
                    // Only visible columns count; Contains compares column objects, and columns
                    // from two different layout objects are never the same object, so keys are
                    // compared further down.
                    if (col.Hidden) continue;

                    if (!allCustomColumns.Contains(col))
                        allCustomColumns.Add(col);
                }
            }

            // synlige kolonner i det aktuelle layout
            var actualLayout = this.GridLines.DisplayLayout;
            var actualAvailableColumns = new List<Infragistics.Win.UltraWinGrid.UltraGridColumn>();
            foreach (var b in actualLayout.Bands)
            {
                foreach (var col in b.Columns)
                {
                    if (col.Hidden) continue;
                    if (!actualAvailableColumns.Contains(col))
                        actualAvailableColumns.Add(col);
                }
            }

            // kolonner der findes i begge layouts fjernes fra begge lister; det der er tilbage afviger
            var newColumns = allCustomColumns.Select(dc => dc.Key).Intersect(actualAvailableColumns.Select(cc => cc.Key)).ToList();
            if (newColumns.Count() != 0)
            {
                foreach (var key in newColumns)
                {
                    var cusCol1 = allCustomColumns.Where(k => k.Key == key).FirstOrDefault();
                    var actCol1 = actualAvailableColumns.Where(k => k.Key == key).FirstOrDefault();

                    // Both lookups must succeed before removal, so a key is only dropped from both
                    // lists together.
                    if (cusCol1 != null && actCol1 != null)
                    {
                        allCustomColumns.Remove(cusCol1);
                        actualAvailableColumns.Remove(actCol1);
                    }
                }
            }

            // Any leftover on either side means the snapshot and the grid's current layout
            // disagree on visible columns, which triggers the reset.
            if (allCustomColumns.Count != 0 || actualAvailableColumns.Count != 0)
            {
                // missing columns detected. Set up default layout for this grid
                ultragrid.del_displaylayout(this.GridLines.Name.ToString(), this.ThisName);
                this.GridLinesInitializeLayout();
                // Called with an empty byte array, the grid and the form name once the rebuild has
                // run.
                ultragrid.upd_displaylayout(new byte[0], this.GridLines, this.ThisName, true);
            }

            // Display Layoutet er blevet indlæst eller gemt i databasen. Sæt grænser for decimaler.
            GridValues.amount_decimal_column_purch(band.Columns["Antal"], false);
            GridValues.amount_decimal_column_purch(band.Columns["Pris"], false);
            GridValues.amount_decimal_column_purch(band.Columns["Avance"], false);
            GridValues.amount_decimal_column_purch(band.Columns["RabatPct"], false);
            GridValues.amount_decimal_column_purch(band.Columns["Ialt"], false);
            GridValues.amount_decimal_column_purch(band.Columns["sales_price"], false);
            GridValues.amount_decimal_column_purch(band.Columns["list_price"], false);

            // Varenr som dropdown
            if (Landaro.Parameters.creditor_settings.buy_product_lines_auto_complete)
            {
                // With auto-complete on, the number cell becomes an editable dropdown fed by
                // CbProductsOnLines, while the grid's own auto-completion is switched off.
                band.Columns["VareNr"].Style = ColumnStyle.DropDown;
                band.Columns["VareNr"].ValueList = CbProductsOnLines;
                band.Columns["VareNr"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            }
            else
                band.Columns["VareNr"].ValueList = null;

            // Valuelist indstillinger
            if (Landaro.Parameters.creditor_settings.location_field) band.Columns["Lokation"].ValueList = oGridLayout.ValueLists["VL_Location"];
            if (Landaro.Parameters.creditor_settings.dimensions_field && LicenseUtils.ModDim) band.Columns["Dim"].ValueList = oGridLayout.ValueLists["VL_Dimension"];
            // These two columns are hidden again after the layout calls above, overriding whatever
            // visibility those calls left them with.
            band.Columns["supplier_no1"].Hidden = true;
            band.Columns["remark"].Hidden = true;
        }

        #endregion
    }
}
