/*
 * Configures the item list grid of the Varekartotek_new form and fills in its derived cells. When
 * the grid raises InitializeLayout, the layout routine sets caption, width, order, visibility,
 * alignment and number formatting for the columns of the first band and adds the unbound text
 * columns it needs. It then hands the band to the shared ultragrid helpers and finally fixes
 * header sorting and filter timing. For each row the grid raises InitializeRow, which zeroes stock
 * figures for one stock code, pads the product number, picks the active-state image and turns
 * stored ids into readable text using the form's lookup lists. The unbound _str and image columns
 * that the row handler writes are the ones the layout routine adds, and the handler checks that
 * they exist before writing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.EDI;
using Landaro.Utilities.EF;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using Timer = System.Windows.Forms.Timer;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;

namespace Landaro.Shared_forms
{
    public partial class Varekartotek_new : Form
    {
        /// <summary>
        /// Rebuilds the column setup of the root band from fixed values each time it runs, so every
        /// layout pass ends in the same coded default. Columns other than the ones it adds itself
        /// are looked up by key and are expected to come from the bound data source.
        /// </summary>
        void gridVare_new_reset_displaylayout()
        {
            // Only the root band is configured here; any child bands keep whatever settings they
            // already have.
            UltraGridBand band = gridVare_new.DisplayLayout.Bands[0];
            // index tracks visible positions. It is incremented before each column block, so
            // VareNr gets 1, Navn 2, Gruppe 3 and so on, and inserting a new block shifts every
            // later column one place to the right.
            int index = 0;

            index++;
            band.Columns["VareNr"].Header.Caption = "VareNr";
            band.Columns["VareNr"].Width = 180;
            band.Columns["VareNr"].Header.VisiblePosition = index;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 350;
            band.Columns["Navn"].Header.VisiblePosition = index;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            // This caption does not last: the caption list further down sets Gruppe to
            // VaregruppeNr. after all the position blocks, and the later assignment is the one the
            // header shows.
            band.Columns["Gruppe"].Header.Caption = "Varegruppe";
            band.Columns["Gruppe"].Width = 75;
            band.Columns["Gruppe"].Header.VisiblePosition = index;
            band.Columns["Gruppe"].Hidden = false;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            index++;
            band.Columns["Varegruppe"].Header.Caption = "VaregruppeNavn";
            band.Columns["Varegruppe"].Width = 100;
            band.Columns["Varegruppe"].Header.VisiblePosition = index;
            band.Columns["Varegruppe"].Hidden = false;
            band.Columns["Varegruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            index++;
            band.Columns["inventory"].Header.Caption = "Beholdning";
            band.Columns["inventory"].Width = 100;
            band.Columns["inventory"].Header.VisiblePosition = index;
            band.Columns["inventory"].Hidden = false;
            // The numeric columns all take their format, input mask, pad and prompt characters
            // from GlobalVar. Changing those globals therefore changes inventory, StdKost,
            // StdKostDiscount and StdSalg together.
            band.Columns["inventory"].Format = GlobalVar.use_decimals_format;
            band.Columns["inventory"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["inventory"].PadChar = GlobalVar.use_pad_char;
            band.Columns["inventory"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["inventory"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            index++;
            band.Columns["Enhedkøb"].Header.Caption = "EnhedKøb";
            band.Columns["Enhedkøb"].Width = 100;
            band.Columns["Enhedkøb"].Header.VisiblePosition = index;
            band.Columns["Enhedkøb"].Hidden = false;
            band.Columns["Enhedkøb"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            band.Columns["Enhedsalg"].Header.Caption = "EnhedSalg";
            band.Columns["Enhedsalg"].Width = 100;
            band.Columns["Enhedsalg"].Header.VisiblePosition = index;
            band.Columns["Enhedsalg"].Hidden = false;
            band.Columns["Enhedsalg"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            band.Columns["StdKost"].Header.Caption = "Kostpris";
            band.Columns["StdKost"].Width = 100;
            band.Columns["StdKost"].Header.VisiblePosition = index;
            band.Columns["StdKost"].Hidden = false;
            band.Columns["StdKost"].Format = GlobalVar.use_decimals_format;
            band.Columns["StdKost"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["StdKost"].PadChar = GlobalVar.use_pad_char;
            band.Columns["StdKost"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["StdKost"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            index++;
            band.Columns["StdKostDiscount"].Header.Caption = "Listepris";
            band.Columns["StdKostDiscount"].Width = 100;
            band.Columns["StdKostDiscount"].Header.VisiblePosition = index;
            // StdKostDiscount still takes position 9 even though it starts hidden, so StdSalg
            // stays at 10 whether or not a user later shows the list price.
            band.Columns["StdKostDiscount"].Hidden = true;
            band.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format;
            band.Columns["StdKostDiscount"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["StdKostDiscount"].PadChar = GlobalVar.use_pad_char;
            band.Columns["StdKostDiscount"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["StdKostDiscount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            index++;
            band.Columns["StdSalg"].Header.Caption = "Salgspris";
            band.Columns["StdSalg"].Width = 100;
            band.Columns["StdSalg"].Header.VisiblePosition = index;
            band.Columns["StdSalg"].Hidden = false;
            band.Columns["StdSalg"].Format = GlobalVar.use_decimals_format;
            band.Columns["StdSalg"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["StdSalg"].PadChar = GlobalVar.use_pad_char;
            band.Columns["StdSalg"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["StdSalg"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // One of the two active-state columns is placed at position 11: either an image column
            // filled from is_active by the row handler, or the raw is_active column shown as a
            // read-only checkbox.
            if (show_image_in_list == true)
            {
                index++;
                // is_active_image is unbound and is added only when missing, so repeated layout
                // passes reuse the same column. Its Bitmap data type and Image style let the row
                // handler store and draw the active-state pictures in it.
                if (band.Columns.Exists("is_active_image") == false) band.Columns.Add("is_active_image");
                band.Columns["is_active_image"].Header.Caption = "Aktiv";
                band.Columns["is_active_image"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
                band.Columns["is_active_image"].DataType = typeof(System.Drawing.Bitmap);
                band.Columns["is_active_image"].Hidden = false;
                band.Columns["is_active_image"].Header.VisiblePosition = index;
                band.Columns["is_active_image"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
                band.Columns["is_active_image"].CellActivation = Activation.NoEdit;
            }
            else if (show_image_in_list == false)
            {
                index++;
                band.Columns["is_active"].Header.Caption = "Aktiv";
                band.Columns["is_active"].Width = 80;
                band.Columns["is_active"].Header.VisiblePosition = index;
                band.Columns["is_active"].Hidden = false;
                band.Columns["is_active"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns["is_active"].CellActivation = Activation.NoEdit;
                band.Columns["is_active"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            }

            // The columns from here on start hidden but still take the next positions (VareType
            // 12, ProductType_str 13, LevNr 14 and so on). A user who shows them therefore sees
            // them in this order.
            index++;
            band.Columns["VareType"].Width = 100;
            band.Columns["VareType"].Header.VisiblePosition = index;
            band.Columns["VareType"].Hidden = true;
            band.Columns["VareType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            index++;
            // ProductType_str is an unbound text column that the row handler fills from VareType.
            // Like the other _str columns it is made read-only because its value is derived, not
            // stored.
            if (band.Columns.Exists("ProductType_str") == false) band.Columns.Add("ProductType_str");
            band.Columns["ProductType_str"].Width = 100;
            band.Columns["ProductType_str"].Header.VisiblePosition = index;
            band.Columns["ProductType_str"].Hidden = true;
            band.Columns["ProductType_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["ProductType_str"].CellActivation = Activation.NoEdit;


            index++;
            band.Columns["LevNr"].Header.Caption = "LeverandørNr.";
            band.Columns["LevNr"].Width = 150;
            band.Columns["LevNr"].Header.VisiblePosition = index;
            band.Columns["LevNr"].Hidden = true;
            band.Columns["LevNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            // The three channel flags below are shown as read-only checkboxes, so they can be seen
            // in the list but are not changed from it.
            band.Columns["show_on_mobilapp"].Header.Caption = "Vis på mobil";
            band.Columns["show_on_mobilapp"].Width = 80;
            band.Columns["show_on_mobilapp"].Header.VisiblePosition = index;
            band.Columns["show_on_mobilapp"].Hidden = true;
            band.Columns["show_on_mobilapp"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["show_on_mobilapp"].CellActivation = Activation.NoEdit;
            band.Columns["show_on_mobilapp"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

            index++;
            band.Columns["show_in_webshop"].Header.Caption = "Vis på webshop";
            band.Columns["show_in_webshop"].Width = 80;
            band.Columns["show_in_webshop"].Header.VisiblePosition = index;
            band.Columns["show_in_webshop"].Hidden = true;
            band.Columns["show_in_webshop"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["show_in_webshop"].CellActivation = Activation.NoEdit;
            band.Columns["show_in_webshop"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

            index++;
            band.Columns["show_in_POS"].Header.Caption = "Vis i POS";
            band.Columns["show_in_POS"].Width = 80;
            band.Columns["show_in_POS"].Header.VisiblePosition = index;
            band.Columns["show_in_POS"].Hidden = true;
            band.Columns["show_in_POS"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["show_in_POS"].CellActivation = Activation.NoEdit;
            band.Columns["show_in_POS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

            index++;
            band.Columns["Lokation"].Width = 80;
            band.Columns["Lokation"].Header.VisiblePosition = index;
            band.Columns["Lokation"].Hidden = true;
            band.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            // Warehouse_str, InvenPosition_str, InvenCode_str and Categories_str follow the same
            // pattern as ProductType_str. Each is added if missing, starts hidden, cannot be
            // edited, and gets its text per row from the matching id column.
            if (band.Columns.Exists("Warehouse_str") == false) band.Columns.Add("Warehouse_str");
            band.Columns["Warehouse_str"].Width = 100;
            band.Columns["Warehouse_str"].Header.VisiblePosition = index;
            band.Columns["Warehouse_str"].Hidden = true;
            band.Columns["Warehouse_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Warehouse_str"].CellActivation = Activation.NoEdit;

            index++;
            band.Columns["InvenPosition_id"].Width = 80;
            band.Columns["InvenPosition_id"].Header.VisiblePosition = index;
            band.Columns["InvenPosition_id"].Hidden = true;
            band.Columns["InvenPosition_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            if (band.Columns.Exists("InvenPosition_str") == false) band.Columns.Add("InvenPosition_str");
            band.Columns["InvenPosition_str"].Width = 100;
            band.Columns["InvenPosition_str"].Header.VisiblePosition = index;
            band.Columns["InvenPosition_str"].Hidden = true;
            band.Columns["InvenPosition_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["InvenPosition_str"].CellActivation = Activation.NoEdit;

            index++;
            band.Columns["LagerKode"].Width = 80;
            band.Columns["LagerKode"].Header.VisiblePosition = index;
            band.Columns["LagerKode"].Hidden = true;
            band.Columns["LagerKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            if (band.Columns.Exists("InvenCode_str") == false) band.Columns.Add("InvenCode_str");
            band.Columns["InvenCode_str"].Width = 100;
            band.Columns["InvenCode_str"].Header.VisiblePosition = index;
            band.Columns["InvenCode_str"].Hidden = true;
            band.Columns["InvenCode_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["InvenCode_str"].CellActivation = Activation.NoEdit;


            index++;
            band.Columns["Toldposition"].Width = 80;
            band.Columns["Toldposition"].Header.VisiblePosition = index;
            band.Columns["Toldposition"].Hidden = true;
            band.Columns["Toldposition"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            band.Columns["VaegtPrEnhed"].Width = 80;
            band.Columns["VaegtPrEnhed"].Header.VisiblePosition = index;
            band.Columns["VaegtPrEnhed"].Hidden = true;
            band.Columns["VaegtPrEnhed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            if (band.Columns.Exists("Categories_str") == false) band.Columns.Add("Categories_str");
            band.Columns["Categories_str"].Width = 100;
            band.Columns["Categories_str"].Header.VisiblePosition = index;
            band.Columns["Categories_str"].Hidden = true;
            band.Columns["Categories_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Categories_str"].CellActivation = Activation.NoEdit;

            // These captions cover columns without a position block plus the added _str columns.
            // Because they are applied last, they override any caption set above, as happens with
            // Gruppe.
            band.Columns["Barcode"].Header.Caption = "EAN nr.";
            band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["Gruppe"].Header.Caption = "VaregruppeNr.";
            band.Columns["inventory_value"].Header.Caption = "Lagerværdi";
            band.Columns["QuickNr"].Header.Caption = "KvikNr.";
            band.Columns["VareMrk"].Header.Caption = "Varemærke";
            band.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            band.Columns["reg_calculate_this_item"].Header.Caption = "Disponer vare";
            band.Columns["mps_line"].Header.Caption = "MPS";
            band.Columns["mps_consumption"].Header.Caption = "MPS.Forbrug";
            band.Columns["available_inventory"].Header.Caption = "Disponible";
            band.Columns["ProductType_str"].Header.Caption = "Varetype";
            band.Columns["InvenCode_str"].Header.Caption = "Lagermodel";
            band.Columns["Warehouse_str"].Header.Caption = "Std.Lagersted";
            band.Columns["InvenPosition_str"].Header.Caption = "Lokation";
            band.Columns["Categories_str"].Header.Caption = "Kategorier";
            band.Columns["Toldposition"].Header.Caption = "Toldposition";
            band.Columns["VaegtPrEnhed"].Header.Caption = "Nettovægt pr. enhed";

            // Both key lists are handed to the shared grid helper together with the band.
            // sorted_col names both is_active_image and is_active, so it matches whichever of the
            // two active-state columns was configured above.
            string[] hidden_col =
            {
                "is_active", "Barcode", "inventory", "Beskrivelse", "Enhedkøb", "Enhedsalg", "Gruppe", "inventory_value",
                "StdKost", "InvenCode_str", "LevNr", "StdKostDiscount", "Navn", "QuickNr", "StdSalg", "Varegruppe", "VareMrk",
                "VareNr", "ProductType_str", "name_02", "show_on_mobilapp", "show_in_webshop", "show_in_POS", "reg_calculate_this_item",
                "mps_line", "mps_consumption", "Warehouse_str", "InvenPosition_str", "Toldposition", "VaegtPrEnhed",
                "available_inventory", "Categories_str"
            };
            string[] sorted_col =
            {
                "VareNr", "Navn", "Gruppe", "Varegruppe", "inventory", "Enhedkøb", "Enhedsalg", "StdKost", "StdSalg", "is_active_image", "is_active"
            };

            // The band-level defaults are applied first, then the grid-wide overrides. The
            // overrides stretch the last column to fill the grid width and make a click select a
            // single cell.
            ultragrid.set_grid_column_default_settings(band, hidden_col, sorted_col);
            ultragrid.set_grid_override_settings(this.gridVare_new, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect);
            // The layout is captured into df_grid_display_vare after the defaults and overrides
            // are in place and before sel_displaylayout runs with the form name. It therefore
            // holds this routine's own setup.
            df_grid_display_vare = ultragrid.get_displaylayout(this.gridVare_new);
            ultragrid.sel_displaylayout(this.gridVare_new, this.Name);

            // This is set after the helper calls, so it is the value the grid ends up with: header
            // clicks sort, and several columns can take part in the sort.
            band.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;

            // Filter timing depends on the row count of the static Vare table compared with
            // GridRowNo_FilterAuto. With a threshold of 1000 and 1500 rows, filters apply only
            // when the user leaves the filter cell, so large lists are not refiltered on every
            // keystroke. At exactly 1000 rows the comparison is false, and filters apply on each
            // value change.
            if (GlobalVar._dsStaticVare.Tables["Vare"].Rows.Count > this.GridRowNo_FilterAuto)
            {
                band.Layout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnLeaveCell;
            }
            else
            {
                band.Layout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            }
        }


        #region Set the layout of the "Varekartotek" grid after a user has chosen his layout preferences-->
        // *****************************************************************************************************

        private void gridVare_new_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Every layout initialization goes back to the coded defaults by delegating to the
            // reset routine.
            gridVare_new_reset_displaylayout();
        }

        // *****************************************************************************************************
        #endregion



        #region This routine is used to change the colors of the text-->
        //-------------------------------------------
        private void gridVare_new_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Runs once per row as the grid initializes it. This stock code section runs only when
            // the band has a LagerKode column.
            if (gridVare_new.DisplayLayout.Bands[0].Columns.Exists("LagerKode"))
            {
                Lagerkoder Lagerkode = new Lagerkoder();
                // An empty or unparsable stock code leaves Lagerkode_cast at 0, which is then cast
                // to the Lagerkoder enum like any other number.
                Int32.TryParse(Convert.ToString(e.Row.Cells["Lagerkode"].Value), out Int32 Lagerkode_cast);
                Lagerkode = (Lagerkoder)Lagerkode_cast;

                // Items with the Ej_på_lager code get zero written into their inventory and
                // reg_calculate_this_item cells, whatever the data source held for them.
                if (Lagerkode == Lagerkoder.Ej_på_lager)
                {
                    e.Row.Cells["inventory"].Value = 0.00m;
                    e.Row.Cells["reg_calculate_this_item"].Value = 0.00m;
                }

            }


            if (gridVare_new.DisplayLayout.Bands[0].Columns.Exists("ProductNo"))
            {
                // ProductNo is rewritten from VareNr, padded on the right to 50 characters. For
                // example, A12 becomes A12 followed by 47 spaces, while a VareNr already 50 or
                // more characters long is kept as it is.
                e.Row.Cells["ProductNo"].Value = e.Row.Cells["VareNr"].Value.ToString().PadRight(50);
            }

            if (show_image_in_list == true)
            {
                // is_active starts at -1, so a null or unparsable value matches neither branch
                // below and leaves the image cell untouched.
                int is_active = -1;
                if (e.Row.Cells["is_active"].Value != null) Int32.TryParse(e.Row.Cells["is_active"].Value.ToString(), out is_active);

                if (gridVare_new.DisplayLayout.Bands[0].Columns.Exists("is_active_image"))
                {
                    if (is_active == 0)
                    {
                        // Value 0 gets _image_true on a light red style and value 1 gets
                        // _image_false on a light green style; any other value changes nothing.
                        e.Row.Cells["is_active_image"].Value = _image_true;
                        e.Row.Cells["is_active_image"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                    }
                    else if (is_active == 1)
                    {
                        e.Row.Cells["is_active_image"].Value = _image_false;
                        e.Row.Cells["is_active_image"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                    }
                }
            }


            // The lookup sections below share one pattern: parse an id from a source cell, find
            // the matching EnumValueClass in the form's list, and write its Description into the
            // _str column. When no entry matches, the cell keeps its previous value.
            int Warehouse_id = 0;
            // Each section has its own try block. An exception here is logged along with the id,
            // and the row still gets its product type, location, stock model and category texts.
            try
            {
                if (e.Row.Cells.Exists("Lokation")) Int32.TryParse(Convert.ToString(e.Row.Cells["Lokation"].Value), out Warehouse_id);
                if (e.Row.Cells.Exists("Warehouse_str"))
                {
                    // Warehouse ids must be positive here. A value of 0, which is also what a
                    // missing or failed parse gives, clears the text instead of being looked up.
                    if (Warehouse_id > 0)
                    {
                        EnumValueClass ev = StdWarehouse_list.Where(w => w.Id == Warehouse_id).FirstOrDefault();
                        if (ev != null) e.Row.Cells["Warehouse_str"].Value = ev.Description;
                    }
                    else e.Row.Cells["Warehouse_str"].Value = "";
                }
            }
            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek_new.cs gridVare_new_InitializeRow (#Warehouse)", ex, "Warehouse_id: " + Warehouse_id); }


            int ProductType_id = 0;
            try
            {
                if (e.Row.Cells.Exists("VareType")) Int32.TryParse(Convert.ToString(e.Row.Cells["VareType"].Value), out ProductType_id);
                if (e.Row.Cells.Exists("ProductType_str"))
                {
                    // Unlike the warehouse lookup, an id of 0 is looked up here. A missing or
                    // unparsable VareType also yields 0, so such rows show the product type with
                    // id 0 if the list has one; only negative ids clear the text.
                    if (ProductType_id >= 0)
                    {
                        EnumValueClass ev = ProductType_list.Where(w => w.Id == ProductType_id).FirstOrDefault();
                        if (ev != null) e.Row.Cells["ProductType_str"].Value = ev.Description;
                    }
                    else e.Row.Cells["ProductType_str"].Value = "";
                }
            }
            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek_new.cs gridVare_new_InitializeRow (#ProductType)", ex, "ProductType_id: " + ProductType_id); }


            int InvenPosition_id = 0;
            try
            {
                // InvenPosition_id is matched against InvenPosition_list in the same way, and
                // negative ids clear InvenPosition_str.
                if (e.Row.Cells.Exists("InvenPosition_id")) Int32.TryParse(Convert.ToString(e.Row.Cells["InvenPosition_id"].Value), out InvenPosition_id);
                if (e.Row.Cells.Exists("InvenPosition_str"))
                {
                    if (InvenPosition_id >= 0)
                    {
                        EnumValueClass ev = InvenPosition_list.Where(w => w.Id == InvenPosition_id).FirstOrDefault();
                        if (ev != null) e.Row.Cells["InvenPosition_str"].Value = ev.Description;
                    }
                    else e.Row.Cells["InvenPosition_str"].Value = "";
                }
            }
            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek_new.cs gridVare_new_InitializeRow (#InvenPosition)", ex, "InvenPosition_id: " + InvenPosition_id); }


            int InvenCode_id = 0;
            try
            {
                // The LagerKode value read here also drives the Ej_på_lager check at the top of
                // the handler; in this section it becomes the stock model text in InvenCode_str.
                if (e.Row.Cells.Exists("LagerKode")) Int32.TryParse(Convert.ToString(e.Row.Cells["LagerKode"].Value), out InvenCode_id);
                if (e.Row.Cells.Exists("InvenCode_str"))
                {
                    if (InvenCode_id >= 0)
                    {
                        EnumValueClass ev = InvenCode_list.Where(w => w.Id == InvenCode_id).FirstOrDefault();
                        if (ev != null) e.Row.Cells["InvenCode_str"].Value = ev.Description;
                    }
                    else e.Row.Cells["InvenCode_str"].Value = "";
                }
            }
            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek_new.cs gridVare_new_InitializeRow (#InvenCode)", ex, "InvenCode_id: " + InvenCode_id); }


            string categories = "";
            try
            {
                if (e.Row.Cells.Exists("Categories")) categories = Convert.ToString(e.Row.Cells["Categories"].Value);
                if (e.Row.Cells.Exists("Categories_str"))
                {
                    // Empty category text clears Categories_str. Convert.ToString turns a null
                    // cell value into an empty string, so a null cell also lands in this branch.
                    if (string.IsNullOrEmpty(categories) == false)
                    {
                        string result = "";

                        // Categories holds ids separated by a pipe. For 3|7 with names Tools and
                        // Paint in ProductCategoriesList, the cell becomes Tools, Paint. Parts
                        // that do not parse become id 0 and are looked up as such, and ids with no
                        // match are skipped without leaving an extra separator.
                        string[] categories_vals = categories.Split('|');
                        foreach (string val in categories_vals)
                        {
                            Int32.TryParse(val, out Int32 Categorie_id);
                            var p = ProductCategoriesList.Where(w => w.id == Categorie_id).FirstOrDefault();
                            if (p != null) result = result == "" ? p.name : result + ", " + p.name;
                        }

                        // The names are joined with a comma and a space, so Trim only removes
                        // spaces at the very start or end of the combined text.
                        e.Row.Cells["Categories_str"].Value = result.Trim();
                    }
                    else e.Row.Cells["Categories_str"].Value = "";
                }
            }
            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek_new.cs gridVare_new_InitializeRow (#Categories)", ex, "Categories: " + categories); }
        }
        #endregion
    }
}
