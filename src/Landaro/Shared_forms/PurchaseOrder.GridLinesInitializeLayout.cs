/*
 * Sets up the columns of the purchase-order line grid. Every column of the first band is first
 * hidden, kept out of the column chooser and set editable or read-only, and then a fixed sequence
 * of columns is shown in order. Optional columns appear only when their creditor setting, license
 * flag or form type calls for them. One running counter numbers the shown positions, so each
 * optional column pushes the later ones one place to the right. The layout bytes are then captured
 * and their visible column keys compared with the live grid's; any mismatch deletes the stored
 * layout and reruns this whole setup. Number formats, value lists and a few forced-hidden columns
 * are applied last, after that check.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Preference.dsBilagKontrolTableAdapters;
using Landaro.Utilities;
using Landaro.xd_common;
using Landaro.xd_dataset;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using xd_common;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;

namespace Landaro.Shared_forms
{
		public partial class PurchaseOrder : System.Windows.Forms.Form
		{
        /// <summary>
        /// Builds the column layout of GridLines and may call itself once more when the stored
        /// layout and the live grid disagree on visible columns. It reads creditor_settings,
        /// LicenseUtils, OrderFormType and IsArchive, so changing any of these needs a fresh call
        /// to take effect.
        /// </summary>
        private void GridLinesInitializeLayout()
        {
            UltraGridLayout layout = GridLines.DisplayLayout;
            // Running counter for shown columns. It is incremented before each column is placed,
            // so the first shown column gets position 1 and every optional column shifts the ones
            // after it.
            int VisiblePosition = 0;

            UltraGridBand Band0 = layout.Bands[0];
            // Starts at the column count so the loop can hand out descending positions; with 5
            // columns the hidden columns get 4, 3, 2, 1 and 0 in turn.
            int pos = Band0.Columns.Count;

            //Skjul alle kolonner
            for (int i = 0; i <= Band0.Columns.Count - 1; i++)
            {
                // Every column starts hidden, and the steps below unhide only the ones they name,
                // so any new data column stays invisible unless it is added here.
                Band0.Columns[i].Hidden = true;
                GridFilter.@default = Band0.Columns[i];
                Band0.Columns[i].SortIndicator = SortIndicator.Disabled;
                Band0.Columns[i].Header.VisiblePosition = pos = pos - 1;
                // Keeps each column out of the chooser, so the user cannot unhide a column this
                // method left hidden.
                Band0.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                Band0.Columns[i].MinWidth = 20;

                // Archived documents get ActivateOnly, so cells can be focused and read but not
                // edited; open documents allow editing.
                if (IsArchive)
                {
                    Band0.Columns[i].CellActivation = Activation.ActivateOnly;
                }
                else
                {
                    Band0.Columns[i].CellActivation = Activation.AllowEdit;
                }
            }

            VisiblePosition++;
            // The date column is shown without a dropdown, centred, and takes its tab stop from
            // the creditor setting.
            Band0.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            Band0.Columns["LeveringsDato"].Width = 90;
            Band0.Columns["LeveringsDato"].Header.VisiblePosition = VisiblePosition;
            Band0.Columns["LeveringsDato"].Hidden = false;
            Band0.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            Band0.Columns["LeveringsDato"].Style = ColumnStyle.DateWithoutDropDown;
            Band0.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            Band0.Columns["LeveringsDato"].TabStop = creditor_settings.linedate_field_tab;

            VisiblePosition++;
            Band0.Columns["LinieType"].Header.Caption = "Linietype";
            Band0.Columns["LinieType"].Width = 80;
            Band0.Columns["LinieType"].Header.VisiblePosition = VisiblePosition;
            Band0.Columns["LinieType"].Hidden = false;
            // The line type is picked from the VL_LineType value list. DropDownList limits input
            // to that list, an empty cell is stored as an empty string, and a blank space is shown
            // in place of null.
            Band0.Columns["LinieType"].ValueList = layout.ValueLists["VL_LineType"];
            Band0.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            Band0.Columns["LinieType"].Nullable = Nullable.EmptyString;
            Band0.Columns["LinieType"].NullText = " ";
            Band0.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            Band0.Columns["LinieType"].Style = ColumnStyle.DropDownList;
            Band0.Columns["LinieType"].TabStop = creditor_settings.linetype_field_tab;

            VisiblePosition++;
            Band0.Columns["VareNr"].Header.Caption = "Nummer";
            Band0.Columns["VareNr"].Width = 150;
            Band0.Columns["VareNr"].Header.VisiblePosition = VisiblePosition;
            Band0.Columns["VareNr"].Hidden = false;
            Band0.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            Band0.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            // The number column is always a tab stop, unlike most others, whose tab stops come
            // from creditor_settings.
            Band0.Columns["VareNr"].TabStop = true;

            VisiblePosition++;
            Band0.Columns["Betegnelse"].Header.Caption = "Tekst";
            Band0.Columns["Betegnelse"].Width = 250;
            Band0.Columns["Betegnelse"].Header.VisiblePosition = VisiblePosition;
            Band0.Columns["Betegnelse"].Hidden = false;
            Band0.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            Band0.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            // FormattedText lets the description cell render formatted content rather than raw
            // text.
            Band0.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            Band0.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
            Band0.Columns["Betegnelse"].TabStop = Parameters.creditor_settings.description_field_tab;

            VisiblePosition++;
            Band0.Columns["Antal"].Header.Caption = "Antal";
            Band0.Columns["Antal"].Width = 100;
            Band0.Columns["Antal"].Header.VisiblePosition = VisiblePosition;
            Band0.Columns["Antal"].Hidden = false;
            Band0.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Center;
            Band0.Columns["Antal"].Nullable = Nullable.Automatic;
            Band0.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            Band0.Columns["Antal"].TabStop = creditor_settings.quantity_field_tab;

            // The location column is shown only when the location setting is on; its value list is
            // attached near the end under the same condition.
            if (creditor_settings.location_field)
            {
                VisiblePosition++;
                Band0.Columns["Lokation"].Header.Caption = "Lagersted";
                Band0.Columns["Lokation"].Width = 80;
                Band0.Columns["Lokation"].Header.VisiblePosition = VisiblePosition;
                Band0.Columns["Lokation"].Hidden = false;
                Band0.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                Band0.Columns["Lokation"].Nullable = Nullable.Automatic;
                Band0.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                Band0.Columns["Lokation"].TabStop = creditor_settings.location_field_tab;
            }

            // The dimension column needs both the creditor setting and the Dimensions license, and
            // the value-list step near the end repeats this pair, so both must be changed
            // together.
            if (creditor_settings.dimensions_field && LicenseUtils.Dimensions)
            {
                VisiblePosition++;
                Band0.Columns["Dim"].Header.Caption = "Dimension";
                Band0.Columns["Dim"].Width = 80;
                Band0.Columns["Dim"].Header.VisiblePosition = VisiblePosition;
                Band0.Columns["Dim"].Hidden = false;
                Band0.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                Band0.Columns["Dim"].Nullable = Nullable.Automatic;
                Band0.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                Band0.Columns["Dim"].TabStop = creditor_settings.dimensions_field_tab;
            }

            VisiblePosition++;
            // The caption carries the document currency, for example "Pris (EUR)" when
            // CurrencyLabel is "EUR".
            Band0.Columns["Pris"].Header.Caption = "Pris (" + CurrencyLabel + ")";
            Band0.Columns["Pris"].Width = 85;
            Band0.Columns["Pris"].Header.VisiblePosition = VisiblePosition;
            Band0.Columns["Pris"].Hidden = false;
            Band0.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
            Band0.Columns["Pris"].TabStop = creditor_settings.price_field_tab;

            // Since && binds tighter than ||, this reads as (list_price setting and an order) or
            // (an archived invoice), so archived invoices show list price even with the setting
            // off. Its caption uses ActiveStdValuta rather than CurrencyLabel, so it can name a
            // different currency than the price column.
            if (creditor_settings.list_price && OrderFormType == OrderFormType.Order || OrderFormType == OrderFormType.Invoice && IsArchive)
            {
                VisiblePosition++;
                Band0.Columns["list_price"].Header.Caption = "Listepris (" + GlobalVar.ActiveStdValuta + ")";
                Band0.Columns["list_price"].Width = 100;
                Band0.Columns["list_price"].Header.VisiblePosition = VisiblePosition;
                Band0.Columns["list_price"].Hidden = false;
                Band0.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                Band0.Columns["list_price"].TabStop = creditor_settings.list_price_tab;
            }

            // No caption is set here, so the header keeps whatever caption the column already has;
            // input is bounded to -100 through 100000.
            if (creditor_settings.avance && LicenseUtils.Avance)
            {
                VisiblePosition++;
                Band0.Columns["Avance"].Width = 100;
                Band0.Columns["Avance"].Header.VisiblePosition = VisiblePosition;
                Band0.Columns["Avance"].Hidden = false;
                Band0.Columns["Avance"].SortIndicator = SortIndicator.Disabled;
                Band0.Columns["Avance"].TabStop = creditor_settings.avance_tab;
                Band0.Columns["Avance"].MinValue = -100;
                Band0.Columns["Avance"].MaxValue = 100000;
            }

            VisiblePosition++;
            Band0.Columns["RabatPct"].Header.Caption = "Rabat %";
            Band0.Columns["RabatPct"].Width = 70;
            Band0.Columns["RabatPct"].Header.VisiblePosition = VisiblePosition;
            Band0.Columns["RabatPct"].Hidden = false;
            Band0.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            Band0.Columns["RabatPct"].TabStop = creditor_settings.discount_field_tab;
            // Discount is limited to the range -100 to 100 as decimals; a value outside this range
            // is rejected by the grid rather than stored.
            Band0.Columns["RabatPct"].MinValue = -100.00m;
            Band0.Columns["RabatPct"].MaxValue = 100.00m;

            VisiblePosition++;
            Band0.Columns["Ialt"].Header.Caption = "I alt (" + CurrencyLabel + ")";
            Band0.Columns["Ialt"].Width = 100;
            Band0.Columns["Ialt"].Header.VisiblePosition = VisiblePosition;
            Band0.Columns["Ialt"].Hidden = false;
            Band0.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
            Band0.Columns["Ialt"].TabStop = false;
            // The total is a display-only result: it is disabled and skipped by Tab, so the user
            // cannot type into it.
            Band0.Columns["Ialt"].CellActivation = Activation.Disabled;

            // The work-order column needs the WorkOrder license, an order or an archived invoice,
            // and the external number setting. The value-list step near the end tests the same
            // condition.
            if (LicenseUtils.WorkOrder && (OrderFormType == OrderFormType.Order || OrderFormType == OrderFormType.Invoice && IsArchive) && creditor_settings.external_no_field)
            {
                VisiblePosition++;
                Band0.Columns["Proj_hvd_id"].Header.Caption = "Arbejdsordre";
                Band0.Columns["Proj_hvd_id"].Width = 90;
                Band0.Columns["Proj_hvd_id"].Header.VisiblePosition = VisiblePosition;
                Band0.Columns["Proj_hvd_id"].Hidden = false;
                Band0.Columns["Proj_hvd_id"].CellAppearance.TextHAlign = HAlign.Right;
                Band0.Columns["Proj_hvd_id"].SortIndicator = SortIndicator.Disabled;
                Band0.Columns["Proj_hvd_id"].TabStop = creditor_settings.external_no_field_tab;
            }

            // The sales price uses the same license and form-type test as the work-order column
            // but its own setting, and its minimum is 0, so negative sales prices cannot be
            // entered.
            if (LicenseUtils.WorkOrder && (OrderFormType == OrderFormType.Order || OrderFormType == OrderFormType.Invoice && IsArchive) && creditor_settings.sales_price_field)
            {
                VisiblePosition++;
                Band0.Columns["sales_price"].Header.Caption = "Salgspris (" + GlobalVar.ActiveStdValuta + ")";
                Band0.Columns["sales_price"].Width = 100;
                Band0.Columns["sales_price"].Header.VisiblePosition = VisiblePosition;
                Band0.Columns["sales_price"].Hidden = false;
                Band0.Columns["sales_price"].TabStop = creditor_settings.sales_price_field_tab;
                Band0.Columns["sales_price"].MinValue = 0;
            }

            if (creditor_settings.tax_code)
            {
                VisiblePosition++;
                Band0.Columns["tax_code"].Header.Caption = "Momskode";
                Band0.Columns["tax_code"].Width = 80;
                Band0.Columns["tax_code"].Header.VisiblePosition = VisiblePosition;
                Band0.Columns["tax_code"].Hidden = false;
                // The VAT code works like the line-type column: it is picked from VL_TaxCode,
                // restricted to that list, and shows a blank for empty.
                Band0.Columns["tax_code"].ValueList = layout.ValueLists["VL_TaxCode"];
                Band0.Columns["tax_code"].CellAppearance.TextHAlign = HAlign.Left;
                Band0.Columns["tax_code"].Nullable = Nullable.EmptyString;
                Band0.Columns["tax_code"].NullText = " ";
                Band0.Columns["tax_code"].SortIndicator = SortIndicator.Disabled;
                Band0.Columns["tax_code"].Style = ColumnStyle.DropDownList;
                Band0.Columns["tax_code"].TabStop = creditor_settings.tax_code_tab;
            }

            if (creditor_settings.line_column_unit)
            {
                VisiblePosition++;
                Band0.Columns["Enhed"].Header.Caption = "Enhed";
                Band0.Columns["Enhed"].Width = 70;
                Band0.Columns["Enhed"].Header.VisiblePosition = VisiblePosition;
                Band0.Columns["Enhed"].Hidden = false;
                Band0.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                Band0.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Middle;
                Band0.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                Band0.Columns["Enhed"].TabStop = creditor_settings.line_column_unit_tab;
            }

            // The note column gets no caption here, so its header text comes from the column as it
            // already is.
            if (creditor_settings.line_column_note)
            {
                VisiblePosition++;
                Band0.Columns["note"].Width = 150;
                Band0.Columns["note"].Header.VisiblePosition = VisiblePosition;
                Band0.Columns["note"].Hidden = false;
                Band0.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
                Band0.Columns["note"].CellAppearance.TextVAlign = VAlign.Middle;
                Band0.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                Band0.Columns["note"].TabStop = creditor_settings.line_column_note_tab;
            }

            VisiblePosition++;
            // NotatText is an unbound column added only when missing, so a rerun of this method
            // reuses it instead of adding a second one. It is always shown, read-only and out of
            // the Tab order.
            if (!Band0.Columns.Exists("NotatText"))
            {
                Band0.Columns.Add("NotatText");
            }
            Band0.Columns["NotatText"].Style = ColumnStyle.Default;
            Band0.Columns["NotatText"].CellDisplayStyle = CellDisplayStyle.PlainText;
            Band0.Columns["NotatText"].DataType = typeof(string);
            Band0.Columns["NotatText"].Hidden = false;
            Band0.Columns["NotatText"].TabStop = false;
            Band0.Columns["NotatText"].Header.VisiblePosition = VisiblePosition;
            Band0.Columns["NotatText"].Header.Caption = "N";
            Band0.Columns["NotatText"].Width = 30;
            Band0.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            Band0.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;
            Band0.Columns["NotatText"].CellActivation = Activation.Disabled;

            // Batch and serial-number columns need the BatchSerie license plus their own setting
            // each; each is an unbound, disabled text column 50 pixels wide.
            if (LicenseUtils.BatchSerie)
            {
                if (Parameters.creditor_settings.line_column_batch_no)
                {
                    VisiblePosition++;
                    if (!Band0.Columns.Exists("BatchNoText"))
                    {
                        Band0.Columns.Add("BatchNoText");
                    }
                    Band0.Columns["BatchNoText"].Style = ColumnStyle.Default;
                    Band0.Columns["BatchNoText"].CellDisplayStyle = CellDisplayStyle.PlainText;
                    Band0.Columns["BatchNoText"].DataType = typeof(string);
                    Band0.Columns["BatchNoText"].Hidden = false;
                    Band0.Columns["BatchNoText"].Header.VisiblePosition = VisiblePosition;
                    Band0.Columns["BatchNoText"].Header.Caption = "Batch";
                    Band0.Columns["BatchNoText"].Width = 50;
                    Band0.Columns["BatchNoText"].CellAppearance.TextHAlign = HAlign.Center;
                    Band0.Columns["BatchNoText"].SortIndicator = SortIndicator.Disabled;
                    Band0.Columns["BatchNoText"].MinWidth = 50;
                    Band0.Columns["BatchNoText"].TabStop = false;
                    Band0.Columns["BatchNoText"].CellActivation = Activation.Disabled;
                }
                if (Parameters.creditor_settings.line_column_serie_no)
                {
                    VisiblePosition++;
                    if (!Band0.Columns.Exists("SerieNrText"))
                    {
                        Band0.Columns.Add("SerieNrText");
                    }
                    Band0.Columns["SerieNrText"].Style = ColumnStyle.Default;
                    Band0.Columns["SerieNrText"].CellDisplayStyle = CellDisplayStyle.PlainText;
                    Band0.Columns["SerieNrText"].DataType = typeof(string);
                    Band0.Columns["SerieNrText"].Hidden = false;
                    Band0.Columns["SerieNrText"].Header.VisiblePosition = VisiblePosition;
                    Band0.Columns["SerieNrText"].Header.Caption = "Serie";
                    Band0.Columns["SerieNrText"].Width = 50;
                    Band0.Columns["SerieNrText"].CellAppearance.TextHAlign = HAlign.Center;
                    Band0.Columns["SerieNrText"].SortIndicator = SortIndicator.Disabled;
                    Band0.Columns["SerieNrText"].MinWidth = 50;
                    Band0.Columns["SerieNrText"].TabStop = false;
                    Band0.Columns["SerieNrText"].CellActivation = Activation.Disabled;
                }
            }

            // The remark, delete and drag buttons exist only for documents that are not archived,
            // so an archive grid ends at the note, batch or serial columns.
            if (!IsArchive)
            {

                VisiblePosition++;
                if (!Band0.Columns.Exists("RemarkButton"))
                {
                    Band0.Columns.Add("RemarkButton");
                }

                Band0.Columns["RemarkButton"].Style = ColumnStyle.Button;
                Band0.Columns["RemarkButton"].Hidden = false;
                Band0.Columns["RemarkButton"].Header.VisiblePosition = VisiblePosition;
                Band0.Columns["RemarkButton"].Width = 20;
                // ActivateOnly lets the button be clicked without making the cell editable; the
                // same image is set on the cell and on the button background.
                Band0.Columns["RemarkButton"].CellActivation = Activation.ActivateOnly;
                Band0.Columns["RemarkButton"].TabStop = false;
                Band0.Columns["RemarkButton"].MinWidth = 20;
                Band0.Columns["RemarkButton"].SortIndicator = SortIndicator.Disabled;
                Band0.Columns["RemarkButton"].CellAppearance.Image = Properties.Resources.popup_remark;
                Band0.Columns["RemarkButton"].CellButtonAppearance.ImageBackground = Properties.Resources.popup_remark;
                Band0.Columns["RemarkButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                if (Band0.Columns.Exists("RemarkButton"))
                {
                    // The empty caption leaves the narrow button header free of text.
                    Band0.Columns["RemarkButton"].Header.Caption = "";
                }

                VisiblePosition++;
                if (!Band0.Columns.Exists("DeleteButton"))
                {
                    Band0.Columns.Add("DeleteButton");
                }

                Band0.Columns["DeleteButton"].Style = ColumnStyle.Button;
                Band0.Columns["DeleteButton"].Hidden = false;
                Band0.Columns["DeleteButton"].Header.VisiblePosition = VisiblePosition;
                Band0.Columns["DeleteButton"].Width = 20;
                Band0.Columns["DeleteButton"].CellActivation = Activation.ActivateOnly;
                Band0.Columns["DeleteButton"].TabStop = false;
                Band0.Columns["DeleteButton"].MinWidth = 20;
                Band0.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
                Band0.Columns["DeleteButton"].CellAppearance.Image = Properties.Resources.Delete_16bit;
                Band0.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
                Band0.Columns["DeleteButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                if (Band0.Columns.Exists("DeleteButton"))
                {
                    Band0.Columns["DeleteButton"].Header.Caption = "";
                }

                VisiblePosition++;
                if (!Band0.Columns.Exists("DragButton"))
                {
                    Band0.Columns.Add("DragButton");
                }

                Band0.Columns["DragButton"].Width = 20;
                Band0.Columns["DragButton"].Hidden = false;
                // Clicking the drag cell selects the whole row instead of entering the cell.
                Band0.Columns["DragButton"].CellClickAction = CellClickAction.RowSelect;
                Band0.Columns["DragButton"].CellAppearance.Image = Properties.Resources.move_blue_16bit;
                Band0.Columns["DragButton"].TabStop = false;
                Band0.Columns["DragButton"].CellActivation = Activation.Disabled;
                Band0.Columns["DragButton"].Header.VisiblePosition = VisiblePosition;
                Band0.Columns["DragButton"].CellButtonAppearance.ImageBackground = Properties.Resources.move_blue_16bit;
                Band0.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
                Band0.Columns["DragButton"].MinWidth = 20;
                Band0.Columns["DragButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                if (Band0.Columns.Exists("DragButton"))
                {
                    Band0.Columns["DragButton"].Header.Caption = "";
                }
            }

            // Grid-wide overrides are applied only after all columns are configured, so any
            // column-level settings above are already in place.
            ultragrid.set_grid_override_settings(GridLines, true, true, false, true, 0, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText, null, RowSelectorNumberStyle.VisibleIndex, 0, true, GridNumberColorStyle.NoColor);

            // The layout bytes are kept on the form in df_grid_display_lines and are read back
            // straight away by the comparison below.
            this.df_grid_display_lines = ultragrid.get_displaylayout(this.GridLines);
            ultragrid.sel_displaylayout(this.GridLines, this.ThisName);

            // A detached layout is filled from the captured bytes, so its columns can be inspected
            // without touching the live grid.
            UltraGridLayout loadTest = new UltraGridLayout();

            System.IO.MemoryStream stream = new System.IO.MemoryStream(this.df_grid_display_lines);

            loadTest.Load(stream, PropertyCategories.All);

            //Hent alle synlige kolonner fra displaylayout kolonnerne
            List<UltraGridColumn> layoutColumns = new List<UltraGridColumn>();
            // Visible columns of every band are collected, with Contains stopping the same column
            // object from being added twice.
            foreach (UltraGridBand band in loadTest.Bands)
            {
                foreach (UltraGridColumn column in band.Columns)
                {
                    if (column.Hidden == false)
                    {
                        if (!layoutColumns.Contains(column))
                        {
                            layoutColumns.Add(column);
                        }
                    }

                }
            }

            // The live grid's visible columns, as they stand after sel_displaylayout, are gathered
            // the same way for comparison.
            UltraGridLayout masterLayout = this.GridLines.DisplayLayout;
            List<UltraGridColumn> masterLayoutColumns = new List<UltraGridColumn>();

            foreach (UltraGridBand band in masterLayout.Bands)
            {
                foreach (UltraGridColumn column in band.Columns)
                {
                    if (column.Hidden == false)
                    {
                        if (!masterLayoutColumns.Contains(column))
                        {
                            masterLayoutColumns.Add(column);
                        }
                    }

                }
            }

            // Intersect gives each shared key once. For example, captured visible {A, B, C} and
            // live visible {A, B, D} give keys {A, B}.
            var keys = (from dc in layoutColumns select dc.Key).Intersect(from cc in masterLayoutColumns select cc.Key).ToList();

            if (keys.Count() > 0)
            {
                foreach (var key in keys)
                {
                    var layoutColumn = layoutColumns.Where(k => k.Key == key).FirstOrDefault();
                    var masterLayoutColumn = masterLayoutColumns.Where(k => k.Key == key).FirstOrDefault();

                    // For each shared key, one matching column is removed from each list, so only
                    // columns visible on one side remain. A key visible in two bands keeps one
                    // leftover entry.
                    if (layoutColumn != null && masterLayoutColumn != null)
                    {
                        layoutColumns.Remove(layoutColumn);
                        masterLayoutColumns.Remove(masterLayoutColumn);
                    }
                }
            }

            //Hvis der er mere displaylayout kolonner end kolonner i grid eller der er mere grid kolonner end displaylayout kolonner
            if (layoutColumns.Count != 0 || masterLayoutColumns.Count != 0)
            {
                // Continuing the example, C and D remain, so the stored layout is deleted and the
                // whole method runs again from the start before the layout is updated. When both
                // lists are empty the stored layout is kept.
                ultragrid.del_displaylayout(this.GridLines.Name, this.ThisName);
                this.GridLinesInitializeLayout();
                ultragrid.upd_displaylayout(new byte[0], this.GridLines, this.ThisName, true);
            }

            // Decimal formatting is applied to all seven numeric columns whether they are shown or
            // not, and after any rerun, so it is not lost when the layout is rebuilt.
            GridValues.amount_decimal_column_purch(Band0.Columns["Antal"], false);
            GridValues.amount_decimal_column_purch(Band0.Columns["Pris"], false);
            GridValues.amount_decimal_column_purch(Band0.Columns["Avance"], false);
            GridValues.amount_decimal_column_purch(Band0.Columns["RabatPct"], false);
            GridValues.amount_decimal_column_purch(Band0.Columns["Ialt"], false);
            GridValues.amount_decimal_column_purch(Band0.Columns["sales_price"], false);
            GridValues.amount_decimal_column_purch(Band0.Columns["list_price"], false);

            // With auto-complete on, the number column becomes a dropdown that suggests products
            // from CbProductsOnLines. Otherwise the value list is cleared, so a list from an
            // earlier setup does not stay attached.
            if (creditor_settings.buy_product_lines_auto_complete)
            {
                Band0.Columns["VareNr"].Style = ColumnStyle.DropDown;
                Band0.Columns["VareNr"].ValueList = CbProductsOnLines;
                Band0.Columns["VareNr"].AutoCompleteMode = AutoCompleteMode.Suggest;
            }
            else
            {
                Band0.Columns["VareNr"].ValueList = null;
            }
            if (Parameters.creditor_settings.location_field)
            {
                // Location and dimension value lists are attached under the same conditions that
                // showed their columns above.
                Band0.Columns["Lokation"].ValueList = layout.ValueLists["VL_Location"];
            }
            if (Parameters.creditor_settings.dimensions_field && LicenseUtils.Dimensions)
            {
                Band0.Columns["Dim"].ValueList = layout.ValueLists["VL_Dimension"];
            }
            // The work-order list is attached only when the column was shown. Otherwise it is
            // cleared, so a list from an earlier run does not stay on a hidden column.
            if (LicenseUtils.WorkOrder && (OrderFormType == OrderFormType.Order || OrderFormType == OrderFormType.Invoice && IsArchive) && Parameters.creditor_settings.external_no_field)
            {
                Band0.Columns["Proj_hvd_id"].ValueList = CbWorkOrderId;
            }
            else
            {
                Band0.Columns["Proj_hvd_id"].ValueList = null;
            }
            
            //skjul kolonner
            Band0.Columns["supplier_no1"].Hidden = true;
            // These two columns are hidden again after the stored-layout step, so they stay hidden
            // whatever that step left in place.
            Band0.Columns["remark"].Hidden = true;

            // The drag column exists only once a non-archive setup has added it. Its row-select
            // click action is set again after the layout steps, so dragging still selects whole
            // rows.
            if (Band0.Columns.Exists("DragButton"))
            {
                Band0.Columns["DragButton"].CellClickAction = CellClickAction.RowSelect;
            }
        }

}
}
