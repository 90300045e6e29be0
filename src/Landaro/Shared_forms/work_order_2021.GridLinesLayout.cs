/*
 * Builds the column layout of the work-order line grid, then checks it against the grid's layout
 * after sel_displaylayout has run, and rebuilds and saves when the two disagree. Every band-0
 * column is first hidden and parked at positions above 1000. The columns the lines need are then
 * shown one by one with a running counter, so they take positions 1, 2, 3 … in code order, and
 * optional ones, switched on by workorder_settings flags and LicenseUtils checks, slot in without
 * gaps. Unbound button and text columns are added on the first run and reused after that. A byte
 * snapshot of the built layout is compared with the grid's current layout by visible column keys,
 * and any difference deletes the stored layout, reruns the whole method and saves again. Number
 * formats and drop-down lists are applied last, after that comparison.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Configures grid_lines.DisplayLayout in place and returns nothing. When the layout check
        /// below finds a mismatch, it calls itself, and that call repeats every step, including the
        /// final column formatting.
        /// </summary>
        private void GridLinesInitializeLayout()
        {
            // layout is the grid's live layout, so each setting below changes the grid directly.
            // The grid's layout is read again later through grid_lines.DisplayLayout as layoutsys.
            UltraGridLayout layout = this.grid_lines.DisplayLayout;

            // Create a valuelist and add some items
            ValueList vl;
            // The value list is created only when it is missing, so a rerun, including the
            // recursive call near the end, keeps the existing list. LinieType looks the list up by
            // key in either case. Its items map stored value 0 to "Tekst" and 1 to "Vare".
            if (!layout.ValueLists.Exists("ValueListType"))
            {
                vl = layout.ValueLists.Add("ValueListType");
                vl.ValueListItems.Add(0, "Tekst");
                vl.ValueListItems.Add(1, "Vare");
            }

            // bandnr counts visible positions, not bands. Each shown column takes the next value,
            // so the visible order is exactly the order of the blocks below.
            int bandnr = 0;

            // Only band 0 is configured here, while the layout check later walks every band.
            UltraGridBand band0 = layout.Bands[0];

            #region Sæt alle hidden

            // Hidden columns get positions 1001, 1002, … in their current index order, well past
            // any value the counter below reaches, so every shown column lands ahead of them. A
            // band with 30 columns, for example, ends at 1030.
            int startpos = 1000;

            

            // Resetting every column first means a column appears only if a block below unhides
            // it. Any column not named below stays hidden, out of the column chooser and
            // unsortable from its header.
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                band0.Columns[i].Hidden = true;

                #region GridFilter

                Utilities.GridFilter.@default = band0.Columns[i];
                #endregion

                band0.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band0.Columns[i].Header.VisiblePosition = ++startpos;

                band0.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                band0.Columns[i].MinWidth = 20;
                // AllowEdit is the starting point for every column; blocks below narrow it for the
                // indicator and button columns.
                band0.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            #endregion

            // The counter becomes 1, so the delivery date is the first visible column.
            bandnr++;

            #region LeveringsDato
            
            band0.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band0.Columns["LeveringsDato"].Width = 90;
            band0.Columns["LeveringsDato"].Header.VisiblePosition = bandnr;
            band0.Columns["LeveringsDato"].Hidden = false;
            band0.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // DateWithoutDropDown keeps a date editor on the cell but without a drop-down
            // calendar.
            band0.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithoutDropDown;
            band0.Columns["LeveringsDato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // Tab stops come from workorder_settings flags, one per column, so keyboard navigation
            // can skip a column that still stays visible.
            band0.Columns["LeveringsDato"].TabStop = workorder_settings.linedate_field_tab;
            #endregion

            bandnr++;

            #region Linietype
            
            band0.Columns["LinieType"].Header.Caption = "Linietype";
            band0.Columns["LinieType"].Width = 80;
            band0.Columns["LinieType"].Header.VisiblePosition = bandnr;
            band0.Columns["LinieType"].Hidden = false;
            band0.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Values come from the list built at the top, and the DropDownList style set below
            // lets the user only pick from it. EmptyString stores a cleared cell as an empty
            // string, and NullText " " shows such a cell blank.
            band0.Columns["LinieType"].ValueList = layout.ValueLists["ValueListType"];
            band0.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band0.Columns["LinieType"].NullText = " ";
            band0.Columns["LinieType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["LinieType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            band0.Columns["LinieType"].TabStop = workorder_settings.linetype_field_tab;
            #endregion

            bandnr++;

            #region VareNr
            
            // VareNr is plain text at this point; whether it gets a drop-down list is decided only
            // at the end of the method by wo_product_lines_auto_complete.
            band0.Columns["VareNr"].Header.Caption = "Nummer";
            band0.Columns["VareNr"].Width = 150;
            band0.Columns["VareNr"].Header.VisiblePosition = bandnr;
            band0.Columns["VareNr"].Hidden = false;
            band0.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["VareNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            #endregion

            bandnr++;

            #region Betegnelse
            
            band0.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band0.Columns["Betegnelse"].Width = 250;
            band0.Columns["Betegnelse"].Header.VisiblePosition = bandnr;
            band0.Columns["Betegnelse"].Hidden = false;
            band0.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            band0.Columns["Betegnelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band0.Columns["Betegnelse"].TabStop = workorder_settings.description_field_tab;
            #endregion

            #region Intern note
            // Optional columns increment the counter only inside their if, so positions stay
            // gap-free. With the note off, Antal takes 5; with it on, the note takes 5 and Antal
            // 6.
            if (workorder_settings.line_column_note)
            {
                bandnr++;
                band0.Columns["note"].Header.Caption = "Intern note";
                band0.Columns["note"].Width = 150;
                band0.Columns["note"].Header.VisiblePosition = bandnr;
                band0.Columns["note"].Hidden = false;
                band0.Columns["note"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band0.Columns["note"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band0.Columns["note"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band0.Columns["note"].TabStop = workorder_settings.line_column_note_tab;
            }
            #endregion

            bandnr++;

            #region Antal
            
            band0.Columns["Antal"].Header.Caption = "Antal";
            band0.Columns["Antal"].Width = 100;
            band0.Columns["Antal"].Header.VisiblePosition = bandnr;
            band0.Columns["Antal"].Hidden = false;
            band0.Columns["Antal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["Antal"].TabStop = workorder_settings.quantity_field_tab;
            #endregion

            #region Dim
            // Needs both the settings flag and LicenseUtils.ModDim. The same condition guards the
            // reassignment of the value list at the end.
            if (workorder_settings.dimensions_field && LicenseUtils.ModDim)
            {
                bandnr++;
                band0.Columns["Dim"].Header.Caption = "Dim";
                band0.Columns["Dim"].Width = 90;
                band0.Columns["Dim"].Header.VisiblePosition = bandnr;
                band0.Columns["Dim"].Hidden = false;
                band0.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // cbDim supplies the allowed values, and it is assigned again after the layout
                // check.
                band0.Columns["Dim"].ValueList = cbDim;
                band0.Columns["Dim"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                band0.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band0.Columns["Dim"].NullText = " ";
                band0.Columns["Dim"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band0.Columns["Dim"].TabStop = workorder_settings.dimensions_field_tab;
            }
            #endregion

            #region Enhed
            if (workorder_settings.line_column_unit)
            {
                bandnr++;
                band0.Columns["Enhed"].Header.Caption = "Enhed";
                band0.Columns["Enhed"].Width = 100;
                band0.Columns["Enhed"].Header.VisiblePosition = bandnr;
                band0.Columns["Enhed"].Hidden = false;
                band0.Columns["Enhed"].TabStop = workorder_settings.line_column_unit_tab;
                band0.Columns["Enhed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band0.Columns["Enhed"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band0.Columns["Enhed"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band0.Columns["Enhed"].TabStop = workorder_settings.line_column_unit_tab;
            }
            #endregion

            #region Lokation
            // Shown with the caption "Lagersted" and cb_inven_locations as its pick list,
            // following the same pattern as Dim.
            if (workorder_settings.location_field)
            {
                bandnr++;
                band0.Columns["Lokation"].Header.Caption = "Lagersted";
                band0.Columns["Lokation"].Width = 100;
                band0.Columns["Lokation"].Header.VisiblePosition = bandnr;
                band0.Columns["Lokation"].Hidden = false;
                band0.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band0.Columns["Lokation"].ValueList = cb_inven_locations;
                band0.Columns["Lokation"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                band0.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band0.Columns["Lokation"].NullText = " ";
                band0.Columns["Lokation"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band0.Columns["Lokation"].TabStop = workorder_settings.location_field_tab;
            }
            #endregion

            #region Kostpris
            // The VareKøbsPris, list_price and Avance columns are each independent, and turning
            // one off shifts every later column down by one position.
            if (workorder_settings.cost_price)
            {
                bandnr++;
                band0.Columns["VareKøbsPris"].Header.Caption = "Kostpris";
                band0.Columns["VareKøbsPris"].Width = 100;
                band0.Columns["VareKøbsPris"].Header.VisiblePosition = bandnr;
                band0.Columns["VareKøbsPris"].Hidden = false;
                band0.Columns["VareKøbsPris"].TabStop = workorder_settings.cost_price_tab;
                band0.Columns["VareKøbsPris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }
            #endregion

            #region Listepris
            if (workorder_settings.list_price)
            {

                bandnr++;
                band0.Columns["list_price"].Header.Caption = "Listepris";
                band0.Columns["list_price"].Width = 100;
                band0.Columns["list_price"].Header.VisiblePosition = bandnr;
                band0.Columns["list_price"].Hidden = false;
                band0.Columns["list_price"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band0.Columns["list_price"].TabStop = workorder_settings.list_price_tab;
            }
            #endregion

            #region Avance
            if (workorder_settings.avance)
            {
                bandnr++;
                band0.Columns["Avance"].Header.Caption = "Avance %";
                band0.Columns["Avance"].Width = 100;
                band0.Columns["Avance"].Header.VisiblePosition = bandnr;
                band0.Columns["Avance"].Hidden = false;
                band0.Columns["Avance"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band0.Columns["Avance"].TabStop = workorder_settings.avance_tab;
            }
            #endregion

            #region Pris
            // Price and discount are always shown. The caption carries DisplayCurrency, so a value
            // of "EUR" gives "Pris (EUR)".
            bandnr++;
            band0.Columns["PrisRV"].Header.Caption = "Pris (" + DisplayCurrency + ")";
            band0.Columns["PrisRV"].Width = 100;
            band0.Columns["PrisRV"].Header.VisiblePosition = bandnr;
            band0.Columns["PrisRV"].Hidden = false;
            band0.Columns["PrisRV"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["PrisRV"].TabStop = workorder_settings.price_field_tab;
            #endregion

            #region Rabat%
            bandnr++;
            band0.Columns["RabatPct"].Header.Caption = "Rabat %";
            band0.Columns["RabatPct"].Width = 80;
            band0.Columns["RabatPct"].Header.VisiblePosition = bandnr;
            band0.Columns["RabatPct"].Hidden = false;
            band0.Columns["RabatPct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["RabatPct"].TabStop = workorder_settings.discount_field_tab;
            #endregion

            #region I alt
            // The line total is left out of Tab navigation, right-aligned and formatted with
            // grouping and two decimals. For example, 1234.5 shows as 1,234.50 under an English
            // culture. With no optional columns, positions so far run Antal 5, PrisRV 6, RabatPct
            // 7 and IaltRV 8.
            bandnr++;
            band0.Columns["IaltRV"].Header.Caption = "I alt (" + DisplayCurrency + ")";
            band0.Columns["IaltRV"].Width = 120;
            band0.Columns["IaltRV"].Header.VisiblePosition = bandnr;
            band0.Columns["IaltRV"].Hidden = false;
            band0.Columns["IaltRV"].TabStop = false;
            band0.Columns["IaltRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band0.Columns["IaltRV"].Format = "#,##0.00";
            band0.Columns["IaltRV"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band0.Columns["IaltRV"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            #endregion

            #region Notat
            bandnr++;
            // NotatText is an unbound column. The Exists check adds it on the first run only, so
            // later runs reuse it. Disabled activation keeps the cell from being entered, so it
            // only displays text.
            if (!band0.Columns.Exists("NotatText"))
            band0.Columns.Add("NotatText");
            band0.Columns["NotatText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["NotatText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band0.Columns["NotatText"].DataType = typeof(string);
            band0.Columns["NotatText"].Hidden = false;
            band0.Columns["NotatText"].Header.VisiblePosition = bandnr;
            band0.Columns["NotatText"].Header.Caption = "Notat";
            band0.Columns["NotatText"].Width = 50;
            band0.Columns["NotatText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band0.Columns["NotatText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band0.Columns["NotatText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["NotatText"].TabStop = false;
            band0.Columns["NotatText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            #endregion

            #region Batch - Serie
            // The two indicator columns appear only when GlobalVar.BatchSerie_new_way and
            // LicenseUtils.ModBatchSerie are both true. Otherwise the counter skips them and the
            // buttons follow NotatText directly.
            if (GlobalVar.BatchSerie_new_way)
            {
                if (LicenseUtils.ModBatchSerie)
                {
                    #region Batchnr

                    bandnr++;
                    if (!band0.Columns.Exists("BatchNoText"))
                    band0.Columns.Add("BatchNoText");
                    band0.Columns["BatchNoText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    band0.Columns["BatchNoText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                    band0.Columns["BatchNoText"].DataType = typeof(string);
                    band0.Columns["BatchNoText"].Hidden = false;
                    band0.Columns["BatchNoText"].Header.VisiblePosition = bandnr;
                    band0.Columns["BatchNoText"].Header.Caption = "B";
                    band0.Columns["BatchNoText"].Width = 50;
                    band0.Columns["BatchNoText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    // NoEdit lets the cell be activated but not changed, unlike NotatText, which
                    // is Disabled.
                    band0.Columns["BatchNoText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    band0.Columns["BatchNoText"].TabStop = false;
                    band0.Columns["BatchNoText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    band0.Columns["BatchNoText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                    #endregion

                    #region Serienr

                    bandnr++;
                    if (!band0.Columns.Exists("SerieNrText"))
                    band0.Columns.Add("SerieNrText");
                    band0.Columns["SerieNrText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    band0.Columns["SerieNrText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                    band0.Columns["SerieNrText"].DataType = typeof(string);
                    band0.Columns["SerieNrText"].Hidden = false;
                    band0.Columns["SerieNrText"].Header.VisiblePosition = bandnr;
                    band0.Columns["SerieNrText"].Header.Caption = "S";
                    band0.Columns["SerieNrText"].Width = 50;
                    band0.Columns["SerieNrText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    band0.Columns["SerieNrText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    band0.Columns["SerieNrText"].TabStop = false;
                    band0.Columns["SerieNrText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    band0.Columns["SerieNrText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                    #endregion
                }
            }
            #endregion

            #region Button Linjenote
            // Button columns are unbound and 20 wide, with MinWidth 20 so they can't be squeezed
            // smaller. ActivateOnly lets the button be pressed without an editable value. The
            // image is set both as the cell image and as the button background.
            bandnr++;
            if (!band0.Columns.Exists("RemarkButton"))
                band0.Columns.Add("RemarkButton");
            band0.Columns["RemarkButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            band0.Columns["RemarkButton"].Hidden = false;
            band0.Columns["RemarkButton"].Header.VisiblePosition = bandnr;
            band0.Columns["RemarkButton"].Header.Caption = "";
            band0.Columns["RemarkButton"].Width = 20;
            band0.Columns["RemarkButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            band0.Columns["RemarkButton"].TabStop = false;
            band0.Columns["RemarkButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["RemarkButton"].MinWidth = 20;
            band0.Columns["RemarkButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            band0.Columns["RemarkButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["RemarkButton"].CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.popup;
            band0.Columns["RemarkButton"].CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.popup;

            #endregion

            #region Button Slet_linje
            // Same setup as the remark button, differing only in key, position and image.
            bandnr++;
            if (!band0.Columns.Exists("DeleteButton"))
                band0.Columns.Add("DeleteButton");
            band0.Columns["DeleteButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            band0.Columns["DeleteButton"].Hidden = false;
            band0.Columns["DeleteButton"].Header.VisiblePosition = bandnr;
            band0.Columns["DeleteButton"].Header.Caption = "";
            band0.Columns["DeleteButton"].Width = 20;
            band0.Columns["DeleteButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            band0.Columns["DeleteButton"].TabStop = false;
            band0.Columns["DeleteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["DeleteButton"].MinWidth = 20;
            band0.Columns["DeleteButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            band0.Columns["DeleteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["DeleteButton"].CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
            band0.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.Delete_16bit;

            #endregion

            #region Button Flyt
            // DragButton shows its image but uses Disabled activation, so its cell can't be
            // entered. Its Style is left unset, unlike the two buttons above.
            bandnr++;
            if (!band0.Columns.Exists("DragButton"))
                band0.Columns.Add("DragButton");
            band0.Columns["DragButton"].Width = 20;
            band0.Columns["DragButton"].Header.Caption = "";
            band0.Columns["DragButton"].Hidden = false;
            band0.Columns["DragButton"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            band0.Columns["DragButton"].CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.move_blue_16bit;
            band0.Columns["DragButton"].TabStop = false;
            band0.Columns["DragButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["DragButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band0.Columns["DragButton"].Header.VisiblePosition = bandnr;
            band0.Columns["DragButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            band0.Columns["DragButton"].CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.move_blue_16bit;
            band0.Columns["DragButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["DragButton"].MinWidth = 20;
            #endregion

            #region LinieNr
            // LinieNr takes the last counter value but stays hidden. Its Ascending sort indicator
            // orders the rows by line number, and because every other column has sorting disabled,
            // header clicks offer no other order.
            bandnr++;
            band0.Columns["LinieNr"].Header.Caption = "LinieNr";
            band0.Columns["LinieNr"].Width = 120;
            band0.Columns["LinieNr"].Header.VisiblePosition = bandnr;
            band0.Columns["LinieNr"].Hidden = true;
            band0.Columns["LinieNr"].TabStop = false;
            band0.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band0.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band0.Columns["LinieNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            #endregion

            // Only one row can be selected at a time.
            layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // The shared grid settings are applied before the snapshot below is taken, so the
            // snapshot already reflects them.
            ultragrid.set_grid_override_settings(grid_lines, true, true, true, true, 0, AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect, null, Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex, 0);

            // The layout built above is captured as bytes before sel_displaylayout runs. It gives
            // a reference to compare with the grid after that call has acted for this form's Name.
            df_grid_display_lines = ultragrid.get_displaylayout(grid_lines);
            ultragrid.sel_displaylayout(grid_lines, this.Name);



            #region funktion til opsamling af anvendte displaylayout felter

            // The snapshot is loaded into a separate UltraGridLayout, not attached to any grid,
            // only so its columns can be read.
            UltraGridLayout layoutdf = new UltraGridLayout();
            MemoryStream stream = new MemoryStream(df_grid_display_lines);
            layoutdf.Load(stream, PropertyCategories.All);

            List<UltraGridColumn> dfcolumns = new List<UltraGridColumn>();
            // Collects the visible columns across all bands. Contains compares column objects, so
            // it filters repeated objects, not repeated keys.
            foreach (UltraGridBand band in layoutdf.Bands)
                foreach (UltraGridColumn column in band.Columns)
                    if (column.Hidden == false)
                        if (!dfcolumns.Contains(column))
                            dfcolumns.Add(column);

            // The same collection, taken from the grid's current layout after sel_displaylayout.
            UltraGridLayout layoutsys = this.grid_lines.DisplayLayout;

            List<UltraGridColumn> syscolumns = new List<UltraGridColumn>();
            foreach (UltraGridBand band in layoutsys.Bands)
                foreach (UltraGridColumn column in band.Columns)
                    if (column.Hidden == false)
                        if (!syscolumns.Contains(column))
                            syscolumns.Add(column);


            #endregion
            // Sammenlign

            var listnames = dfcolumns.Select(dc => dc.Key).Intersect(
                            syscolumns.Select(cc => cc.Key)).ToList();

            // listnames holds each key that is visible in both layouts, once. For each such key
            // one column is removed from each list, so what remains are the columns visible in
            // only one layout. For example, snapshot {VareNr, Antal, Dim} against grid {VareNr,
            // Antal, Enhed} leaves dfcolumns {Dim} and syscolumns {Enhed}.
            if (listnames.Count() != 0)
                foreach (string key in listnames)
                {
                    UltraGridColumn column1 = dfcolumns.Where(k => k.Key == key).FirstOrDefault();
                    UltraGridColumn column2 = syscolumns.Where(k => k.Key == key).FirstOrDefault();

                    if ((column1 != null) && (column2 != null))
                    {
                        dfcolumns.Remove(column1);
                        syscolumns.Remove(column2);
                    }
                }

            // Any leftover means the visible columns differ. In that case the display layout kept
            // under the grid's name and this form's Name is removed via del_displaylayout, the
            // method calls itself to build the layout again, and the result is saved through
            // upd_displaylayout. When both lists are empty, the current layout is kept as it is.
            if ((dfcolumns.Count != 0) || (syscolumns.Count != 0))
            {
                // slet displaylayout med fejl
                ultragrid.del_displaylayout(this.grid_lines.Name.ToString(), this.Name);

                // nyt sæt
                GridLinesInitializeLayout();

                // save
                ultragrid.upd_displaylayout(new byte[] { }, grid_lines, this.Name, true);
            }
              
            // These steps run after the layout check, so they apply on top of whatever layout is
            // now in place, and again after a recursive rebuild returns. Columns are looked up by
            // key even when their settings keep them hidden, so each listed key is expected to
            // exist in band 0.
            Landaro.Utilities.GridValues.amount_decimal_column(band0.Columns["Antal"], false);
            Landaro.Utilities.GridValues.amount_decimal_column(band0.Columns["VareKøbsPris"], false);
            Landaro.Utilities.GridValues.amount_decimal_column(band0.Columns["list_price"], false);
            Landaro.Utilities.GridValues.amount_decimal_column(band0.Columns["Avance"], false);
            Landaro.Utilities.GridValues.amount_decimal_column(band0.Columns["PrisRV"], false);
            Landaro.Utilities.GridValues.amount_decimal_column(band0.Columns["RabatPct"], false);
            // With auto-complete on, VareNr becomes an editable drop-down over CbProductsOnLines
            // with AutoCompleteMode set to None. Otherwise its value list is cleared and the cell
            // takes free text.
            if (workorder_settings.wo_product_lines_auto_complete)
            {
                band0.Columns["VareNr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                band0.Columns["VareNr"].ValueList = CbProductsOnLines;
                band0.Columns["VareNr"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            }
            else
                band0.Columns["VareNr"].ValueList = null;

            // Dim and Lokation get their lists again after the layout check, under the same
            // conditions that showed them above, so the final layout always carries these lists.
            if (workorder_settings.dimensions_field && LicenseUtils.ModDim)
                band0.Columns["Dim"].ValueList = cbDim;
            if (workorder_settings.location_field)
                band0.Columns["Lokation"].ValueList = cb_inven_locations;
        }

    }
}
