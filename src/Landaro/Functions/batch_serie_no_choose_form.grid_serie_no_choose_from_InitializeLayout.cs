/*
 * Sets up the grids of a batch and serial number picker and keeps them in step with each other.
 * The two layout handlers each build two named value lists from enum tables once per layout, hide
 * every bound column, show a fixed set in a fixed order, and add an unbound OrdreNo column. When a
 * row of the batch grid becomes active, its batch number filters the shared
 * list_batch_serie_no_all into list_serie_no_choose_from, and the serial grid is rebound to that
 * list. The serial grid's row handler then fills OrdreNo for each row and colours its rest
 * quantity, and activating a serial row copies its number into tb_serie_no. The pick_*_index
 * fields hold the active row index of each grid, with -1 meaning none, and the three _sales_tmp_*
 * fields decide whether rows with zero rest quantity stay in the filtered list.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.lookup_classes;
using Infragistics.Win;
using static Landaro.Utilities.Enities.inven_class;

namespace Landaro.Functions
{
    public partial class batch_serie_no_choose_form : Form
    {
        /// <summary>
        /// Builds the column layout of the serial grid. It runs against e.Layout, so it is applied
        /// again to whatever list the batch handler binds.
        /// </summary>
        private void grid_serie_no_choose_from_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // The enum instances are created only to get their Type, which EnumToDataTable turns
            // into a table whose "Description" column supplies the display text for the value
            // lists below.
            batch_seriel_line_type line_type = new batch_seriel_line_type();
            var line_type_table = new DataTable();
            line_type_table = SystemEnums.EnumToDataTable(line_type.GetType());

            batch_seriel_line_module_type line_module = new batch_seriel_line_module_type();
            var line_module_table = new DataTable();
            line_module_table = SystemEnums.EnumToDataTable(line_module.GetType());

            var layout = e.Layout;

            // The Exists check means the list is built only once per layout; later runs leave it
            // alone and reach it by name where the columns are assigned.
            if (!layout.ValueLists.Exists("ValueList_line_module"))
            {
                v_batch_seriel_line_module_type =
                    layout.ValueLists.Add("ValueList_line_module");
                // Item keys are row positions 0, 1, 2 and so on, not values read from the table. A
                // line_module cell holding 2 therefore shows the Description of the table's third
                // row.
                Int32 ctr = 0;
                foreach (DataRow dtr in line_module_table.Rows)
                {
                    v_batch_seriel_line_module_type.ValueListItems.Add(ctr, dtr["Description"].ToString());
                    ctr++;
                }
                // A separate item keyed 10 is added after the enum rows, so a module value of 10
                // also gets display text in this grid.
                v_batch_seriel_line_module_type.ValueListItems.Add(10, "Alle moduler"); 
            }

            if (!layout.ValueLists.Exists("ValueList_line_type"))
            {
                v_batch_seriel_line_type =
                    layout.ValueLists.Add("ValueList_line_type");
                // The line type list uses the same position keys as the module list but has no
                // extra item, so only values matching a row position get display text.
                Int32 ctr = 0;
                foreach (DataRow dtr in line_type_table.Rows)
                {
                    v_batch_seriel_line_type.ValueListItems.Add(ctr, dtr["Description"].ToString());
                    ctr++;
                }
            }

            // Vposition is incremented before each visible column. Visible positions therefore run
            // from 1 for serie_number through 8 for OrdreNo.
            Int16 Vposition = 0;

            grid_serie_no_choose_from.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            grid_serie_no_choose_from.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_serie_no_choose_from.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            grid_serie_no_choose_from.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;

            UltraGridBand band = e.Layout.Bands[0];

            // Every column is hidden first, so only the columns configured explicitly below are
            // visible. Any other property of the bound item stays hidden unless a block is added
            // for it here.
            for (Int32 ii = 0; ii <= band.Columns.Count - 1; ii++)
            {
                band.Columns[ii].Hidden = true;
                GridFilter.@default = band.Columns[ii];
            }

            Vposition++;

            // The serial number is read-only here and filters with Contains by default. Its row is
            // picked by activating it, not by editing it.
            band.Columns["serie_number"].Header.Caption = "Serie Nr."; 
            band.Columns["serie_number"].Width = 125;
            band.Columns["serie_number"].Header.VisiblePosition = Vposition;
            band.Columns["serie_number"].Hidden = false;
            band.Columns["serie_number"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["serie_number"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["serie_number"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["serie_number"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            Vposition++;

            band.Columns["line_type"].Header.Caption = "Type";
            band.Columns["line_type"].Width = 100;
            band.Columns["line_type"].Header.VisiblePosition = Vposition;
            band.Columns["line_type"].Hidden = false;
            band.Columns["line_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Cells keep the numeric line_type, and the value list maps it to its Description
            // text. An empty value is shown as a single space.
            band.Columns["line_type"].ValueList = layout.ValueLists["ValueList_line_type"];
            band.Columns["line_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["line_type"].NullText = " ";
            band.Columns["line_type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["line_type"].TabStop = true;
            band.Columns["line_type"].MinWidth = 100;
            band.Columns["line_type"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            Vposition++;

            // The four quantity columns share the same settings: right-aligned, read-only, sort
            // indicator ascending and a Contains filter default. Only their captions differ.
            band.Columns["purch_quantity"].Header.Caption = "Køb/Retur"; 
            band.Columns["purch_quantity"].Width = 80;
            band.Columns["purch_quantity"].Header.VisiblePosition = Vposition;
            band.Columns["purch_quantity"].Hidden = false;
            band.Columns["purch_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["purch_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["purch_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["purch_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            Vposition++;

            band.Columns["mps_quantity"].Header.Caption = "Produktion"; 
            band.Columns["mps_quantity"].Width = 80;
            band.Columns["mps_quantity"].Header.VisiblePosition = Vposition;
            band.Columns["mps_quantity"].Hidden = false;
            band.Columns["mps_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["mps_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["mps_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["mps_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            Vposition++;

            band.Columns["sales_quantity"].Header.Caption = "Salg"; 
            band.Columns["sales_quantity"].Width = 80;
            band.Columns["sales_quantity"].Header.VisiblePosition = Vposition;
            band.Columns["sales_quantity"].Hidden = false;
            band.Columns["sales_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["sales_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["sales_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["sales_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            Vposition++;

            // rest_quantity is also coloured per row in grid_serie_no_choose_from_InitializeRow,
            // where zero rest gets a different style.
            band.Columns["rest_quantity"].Header.Caption = "Rest"; 
            band.Columns["rest_quantity"].Width = 80;
            band.Columns["rest_quantity"].Header.VisiblePosition = Vposition;
            band.Columns["rest_quantity"].Hidden = false;
            band.Columns["rest_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["rest_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["rest_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["rest_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            Vposition++;

            band.Columns["line_module"].Header.Caption = "Modul";
            band.Columns["line_module"].Width = 100;
            band.Columns["line_module"].Header.VisiblePosition = Vposition;
            band.Columns["line_module"].Hidden = false;
            band.Columns["line_module"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The module value list includes the extra key 10 added above.
            band.Columns["line_module"].ValueList = layout.ValueLists["ValueList_line_module"];
            band.Columns["line_module"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["line_module"].NullText = " ";
            band.Columns["line_module"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["line_module"].TabStop = true;
            band.Columns["line_module"].MinWidth = 100;
            band.Columns["line_module"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            Vposition++;

            // OrdreNo is not part of the bound data, so it is added as an unbound column, and the
            // Exists check stops repeated layouts from adding it twice. Its cell values are
            // written row by row in grid_serie_no_choose_from_InitializeRow, and Disabled keeps
            // the user from entering values.
            if (!band.Columns.Exists("OrdreNo"))
                band.Columns.Add("OrdreNo");
            band.Columns["OrdreNo"].Header.Caption = "Ordre nr.";
            band.Columns["OrdreNo"].Width = 80;
            band.Columns["OrdreNo"].Header.VisiblePosition = Vposition;
            band.Columns["OrdreNo"].Hidden = false;
            band.Columns["OrdreNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["OrdreNo"].CellActivation = Activation.Disabled;
            band.Columns["OrdreNo"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            // Only one row can be selected at a time. The AfterRowActivate handler reads only
            // ActiveRow in any case.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;

            // The shared helper runs after the per-column settings and is passed the same
            // EditAndSelectText click action that was set just above.
            ultragrid.set_grid_override_settings(this.grid_serie_no_choose_from, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);

            grid_serie_no_choose_from.DisplayLayout.ShowDeleteRowsPrompt = false;

            // The four quantity columns are handed to GridValues.amount_decimal_column last, after
            // their visibility, width and alignment are set.
            Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["purch_quantity"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["mps_quantity"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["sales_quantity"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["rest_quantity"], true);

        }


        /// <summary>
        /// Lays out the grid of already chosen lines. It follows the same value-list and hide-all
        /// pattern as the serial grid but shows serie_number, batch_no, line_type, line_module and
        /// OrdreNo at positions 1 to 5, with no quantity columns.
        /// </summary>
        private void grid_serie_no_choosed_line_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            batch_seriel_line_type line_type = new batch_seriel_line_type();
            var line_type_table = new DataTable();
            line_type_table = SystemEnums.EnumToDataTable(line_type.GetType());

            batch_seriel_line_module_type line_module = new batch_seriel_line_module_type();
            var line_module_table = new DataTable();
            line_module_table = SystemEnums.EnumToDataTable(line_module.GetType());

            var layout = e.Layout;

            // Each grid has its own layout, so the value lists are built here as well. The shared
            // fields v_batch_seriel_line_module_type and v_batch_seriel_line_type end up pointing
            // to whichever grid's list was created last.
            if (!layout.ValueLists.Exists("ValueList_line_module"))
            {
                v_batch_seriel_line_module_type =
                    layout.ValueLists.Add("ValueList_line_module");
                Int32 ctr = 0;
                foreach (DataRow dtr in line_module_table.Rows)
                {
                    v_batch_seriel_line_module_type.ValueListItems.Add(ctr, dtr["Description"].ToString());
                    ctr++;
                }
                v_batch_seriel_line_module_type.ValueListItems.Add(10, "Alle moduler");
            }

            if (!layout.ValueLists.Exists("ValueList_line_type"))
            {
                v_batch_seriel_line_type =
                    layout.ValueLists.Add("ValueList_line_type");
                Int32 ctr = 0;
                foreach (DataRow dtr in line_type_table.Rows)
                {
                    v_batch_seriel_line_type.ValueListItems.Add(ctr, dtr["Description"].ToString());
                    ctr++;
                }
            }

            Int16 Vposition = 0;

            grid_serie_no_choosed_line.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            grid_serie_no_choosed_line.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_serie_no_choosed_line.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            grid_serie_no_choosed_line.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;

            UltraGridBand band = e.Layout.Bands[0];

            // All bound columns start hidden, so only the five configured below are visible in
            // this grid.
            for (Int32 ii = 0; ii <= band.Columns.Count - 1; ii++)
            {
                band.Columns[ii].Hidden = true;
                GridFilter.@default = band.Columns[ii];
            }

            Vposition++;

            band.Columns["serie_number"].Header.Caption = "Serie Nr.";
            // This grid gives serie_number 200 pixels instead of 125, plus a 180-pixel batch_no
            // column that the serial grid keeps hidden.
            band.Columns["serie_number"].Width = 200;
            band.Columns["serie_number"].Header.VisiblePosition = Vposition;
            band.Columns["serie_number"].Hidden = false;
            band.Columns["serie_number"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["serie_number"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["serie_number"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["serie_number"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            Vposition++;

            band.Columns["batch_no"].Header.Caption = "Batch Nr.";
            band.Columns["batch_no"].Width = 180;
            band.Columns["batch_no"].Header.VisiblePosition = Vposition;
            band.Columns["batch_no"].Hidden = false;
            band.Columns["batch_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["batch_no"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["batch_no"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["batch_no"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            Vposition++;

            band.Columns["line_type"].Header.Caption = "Type";
            band.Columns["line_type"].Width = 100;
            band.Columns["line_type"].Header.VisiblePosition = Vposition;
            band.Columns["line_type"].Hidden = false;
            band.Columns["line_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["line_type"].ValueList = layout.ValueLists["ValueList_line_type"];
            band.Columns["line_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["line_type"].NullText = " ";
            band.Columns["line_type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["line_type"].TabStop = true;
            band.Columns["line_type"].MinWidth = 100;
            band.Columns["line_type"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            Vposition++;

            band.Columns["line_module"].Header.Caption = "Modul";
            band.Columns["line_module"].Width = 100;
            band.Columns["line_module"].Header.VisiblePosition = Vposition;
            band.Columns["line_module"].Hidden = false;
            band.Columns["line_module"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["line_module"].ValueList = layout.ValueLists["ValueList_line_module"];
            band.Columns["line_module"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["line_module"].NullText = " ";
            band.Columns["line_module"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["line_module"].TabStop = true;
            band.Columns["line_module"].MinWidth = 100;
            band.Columns["line_module"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            Vposition++;

            // OrdreNo is added as an unbound column if it is absent, with the same disabled,
            // left-aligned settings as in the serial grid.
            if (!band.Columns.Exists("OrdreNo"))
                band.Columns.Add("OrdreNo");
            band.Columns["OrdreNo"].Header.Caption = "Ordre nr.";
            band.Columns["OrdreNo"].Width = 80;
            band.Columns["OrdreNo"].Header.VisiblePosition = Vposition;
            band.Columns["OrdreNo"].Hidden = false;
            band.Columns["OrdreNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["OrdreNo"].CellActivation = Activation.Disabled;
            band.Columns["OrdreNo"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;

            ultragrid.set_grid_override_settings(this.grid_serie_no_choosed_line, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);

            grid_serie_no_choosed_line.DisplayLayout.ShowDeleteRowsPrompt = false;

        }

        /// <summary>
        /// Reacts to the active row of the batch grid and refills the serial grid with matching
        /// lines from list_batch_serie_no_all.
        /// </summary>
        private void grid_batch_no_choose_from_AfterRowActivate(object sender, EventArgs e)
        {
            if (grid_batch_no_choose_from.ActiveRow != null)
            {
                Int32 _line_type = (Int32)batch_seriel_line_type.BATCH_NO;

                // The index is reset to -1 and then overwritten with the active row's index. With
                // no active row, the else branch leaves it at -1.
                pick_batch_no_from_list_index = -1;
                pick_batch_no_from_list_index = grid_batch_no_choose_from.ActiveRow.Index;

                String _batch_no = grid_batch_no_choose_from.ActiveRow.Cells["batch_no"].Value.ToString();


                Int32 _line_module = (Int32)batch_seriel_line_module_type.KOEB;
                Int32.TryParse(grid_batch_no_choose_from.ActiveRow.Cells["line_module"].Value.ToString(), out _line_module);
              
                // The batch text box is cleared before filtering and only filled again after the
                // serial grid has been rebound.
                tb_batch_no.Text = "";

                // A row with a batch number selects SERIE_NO lines under that batch, and an empty
                // batch number selects BATCH_NO lines whose batch_no is also empty. For example,
                // activating batch "B7" lists SERIE_NO lines whose batch_no equals "b7" after
                // lowercasing.
                if (_batch_no != "")
                    _line_type = (Int32)batch_seriel_line_type.SERIE_NO;
                else
                    _line_type = (Int32)batch_seriel_line_type.BATCH_NO;

                // All three sales values must be positive to take this branch. If any of them is
                // zero or negative, the else branch applies and rows with zero rest are left out.
                if ((_sales_tmp_hvd_id > 0 && _sales_tmp_line_id > 0 && _sales_tmp_no > 0))
                {
                    // The grid is detached from its data source before the new list is bound with
                    // SetDataBinding below.
                    grid_serie_no_choose_from.DataSource = null;
                    list_serie_no_choose_from = list_batch_serie_no_all.Where(x => (x.line_module == (Int32)batch_seriel_line_module_type.KOEB
                                                                                    || x.line_module == (Int32)batch_seriel_line_module_type.ORDRE
                                                                                    || x.line_module == (Int32)batch_seriel_line_module_type.EMPTY)
                                                                                    && x.line_type == _line_type && x.batch_no.ToLower() == _batch_no.ToLower() && x.serie_number != "" && x.rest_quantity > 0
                                                                                    || (
                                                                                        (x.line_module == (Int32)batch_seriel_line_module_type.KOEB
                                                                                        || x.line_module == (Int32)batch_seriel_line_module_type.ORDRE
                                                                                        || x.line_module == (Int32)batch_seriel_line_module_type.EMPTY)
                                                                                    && x.line_type == _line_type && x.batch_no.ToLower() == _batch_no.ToLower() && x.serie_number != "" && x.rest_quantity == 0
                                                                                    && x.sales_id == _sales_tmp_hvd_id
                                                                                        && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id                                                                                    
                                                                                    )).ToList<inven_serie_no>();
                    
                }
                else
                {
                    // Without a sales context, only rows that pass the same base test and have a
                    // rest above zero are offered.
                    grid_serie_no_choose_from.DataSource = null;
                    list_serie_no_choose_from = list_batch_serie_no_all.Where(x => (x.line_module == (Int32)batch_seriel_line_module_type.KOEB 
                                                                                    || x.line_module == (Int32)batch_seriel_line_module_type.ORDRE 
                                                                                    || x.line_module == (Int32)batch_seriel_line_module_type.EMPTY)
                                                                                    && x.line_type == _line_type && x.batch_no.ToLower() == _batch_no.ToLower() && x.serie_number != "" && x.rest_quantity > 0).ToList<inven_serie_no>();
                }

                // Binding the new list runs the serial grid's InitializeRow for each row, which
                // fills OrdreNo and colours rest_quantity.
                grid_serie_no_choose_from.SetDataBinding(list_serie_no_choose_from, "");

                tb_batch_no.Text = _batch_no;

            }
            else
                pick_batch_no_from_list_index = -1;
        }

        /// <summary>
        /// Keeps tb_serie_no and pick_serie_no_from_list_index in step with the active row of the
        /// serial grid.
        /// </summary>
        private void grid_serie_no_choose_from_AfterRowActivate(object sender, EventArgs e)
        {
            if (grid_serie_no_choose_from.ActiveRow != null)
            {
                pick_serie_no_from_list_index = -1;
                pick_serie_no_from_list_index = grid_serie_no_choose_from.ActiveRow.Index;

                // The serial number is read as text from the active row. An empty value leaves the
                // text box empty because it is cleared first.
                String _serial_no = grid_serie_no_choose_from.ActiveRow.Cells["serie_number"].Value.ToString();
               
                tb_serie_no.Text = "";

                if (_serial_no != "")
                {
                    tb_serie_no.Text = _serial_no;
                }
            }
            else
            {
                // With no active row, both the text box and the index are reset, so neither refers
                // to a row that is no longer active.
                tb_serie_no.Text = "";
                pick_serie_no_from_list_index = -1;
            }
        }

        /// <summary>
        /// Runs for each row of the serial grid. It fills the unbound OrdreNo cell and styles
        /// rest_quantity according to whether any quantity is left.
        /// </summary>
        private void grid_serie_no_choose_from_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // The default of 1.00m means a null rest value gets the white style. A non-null value
            // that fails to parse is set to 0 by TryParse and gets the green style.
            Decimal _rest_quantity = 1.00m;
            Int64 _trans_akt = 0;
            Int32 _ordre_no_koeb = 0;
            Int32 _ordre_no_mps = 0;

            // OrdreNo is only written when trans_akt parses to a non-zero number. Otherwise the
            // cell keeps whatever value it already had.
            if (e.Row.Cells["trans_akt"].Value != null)
                Int64.TryParse(e.Row.Cells["trans_akt"].Value.ToString(), out _trans_akt);
            if (_trans_akt != 0)
            {
                if (e.Row.Cells["purch_no"].Value != null)
                    Int32.TryParse(e.Row.Cells["purch_no"].Value.ToString(), out _ordre_no_koeb);

                if (e.Row.Cells["mps_no"].Value != null)
                    Int32.TryParse(e.Row.Cells["mps_no"].Value.ToString(), out _ordre_no_mps);

                // The purchase number takes precedence over the production number. For example,
                // purch_no 0 and mps_no 42 give "42", and both 0 give an empty string.
                if (_ordre_no_koeb > 0)
                    e.Row.Cells["OrdreNo"].Value = _ordre_no_koeb.ToString();
                else if (_ordre_no_mps > 0)
                    e.Row.Cells["OrdreNo"].Value = _ordre_no_mps.ToString();
                else
                    e.Row.Cells["OrdreNo"].Value = "";
            }

            if (e.Row.Cells["rest_quantity"].Value != null)
                Decimal.TryParse(e.Row.Cells["rest_quantity"].Value.ToString(), out _rest_quantity);
            // Only a rest of exactly zero is styled green. Any other value, including a negative
            // one, gets the white style.
            if (_rest_quantity == 0)
                e.Row.Cells["rest_quantity"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
            else
                e.Row.Cells["rest_quantity"].Appearance.StyleResourceName = "Rainbow 01 White";          
        }
       
    }
}
