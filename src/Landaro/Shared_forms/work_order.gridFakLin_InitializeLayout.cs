/*
 * Two handlers of the work order form drive the order's line grid. When a row in grid_list becomes
 * active, the first handler opens a database connection and reloads what depends on that order:
 * inventory locations, the document icon, the project cost-type combos, the window title, the
 * customer's other work orders and the notes. The layout handler hides every line column, then
 * shows the chosen ones in order using a running position counter, and several columns appear only
 * when workorder_settings and license flags allow. The two handlers share state:
 * cb_inven_locations and cbProjArterLinjer, which the first handler fills, are the value lists for
 * the grid's Lokation and art_id columns.
 */
#region Name spaces

using System;
using System.Data;
using Landaro.Parameters;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Opgaver.Properties;
using Infragistics.Win.UltraWinToolbars;

#endregion Name spaces

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        /// <summary>
        /// Rebuilds the form's order-dependent controls each time a row in grid_list becomes
        /// active. All database work runs through one db_conn, whose da is passed to each loader.
        /// </summary>
        private void gridBilag_AfterRowActivate(object sender, EventArgs e)
        {
            // Does nothing when no row is active or the active row's index is -1.
            if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1)
            {
                // The connection lives only for this block, so every loader that takes wo.da,
                // load_notes included, must run inside it.
                using (var wo = new DAL.db_conn(this.Name))
                {
                    // Clears the line grid's active row and selection so that nothing from the
                    // previously shown order stays active or selected.
                    grid_lines.ActiveRow = null;
                    grid_lines.Selected.Rows.Clear();
                    SetMedarbejder(wo.da);

                    // The label shows the voucher number followed by the customer name in
                    // parentheses, for example "1042 ( Customer )".
                    lOpgaveOgKunde.Text = grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString() +
                        " ( " + grid_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " )";
                    
                    // Falls back to 0 when the cell does not parse. A value of "A12" makes Parse
                    // throw, and the catch leaves 0, which then appears in the window title.
                    int BilagsNr = 0;
                    
                    try { BilagsNr = Int32.Parse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString()); }
                    catch { BilagsNr = 0; }

                    // TryParse sets intfrom to 0 on failure, so the -1 start value does not
                    // survive. A cell of "-2" parses to -2, which fails the check below and leaves
                    // _bil_creatfrom at 0.
                    int intfrom = -1;
                    Int32.TryParse(grid_list.ActiveRow.Cells["CreatedFrom"].Value.ToString(), out intfrom);

                    // Starts at the enum value 0. A parsed number of 0 or more is cast straight to
                    // WorkOrdreCreatedFrom without a range check.
                    WorkOrdreCreatedFrom _bil_creatfrom = 0;
                    _bil_creatfrom = 0;
                    if (intfrom > -1)
                    { _bil_creatfrom = (WorkOrdreCreatedFrom)intfrom; }

                    //**********//
                    //inven_locations
                    _dt_inven_locations = new DataTable();
                    // Replaces the table created on the line above. The result becomes the data
                    // source of cb_inven_locations, which also backs the grid's Lokation column.
                    _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(wo.da);
                    //******************
                    //******************
                    // tjek, dokumenter
                    bool exsist = false;
                    // Asks whether documents are stored for this customer and voucher number. The
                    // two numeric arguments are passed through unchanged.
                    exsist = db_documents_func.document_exist(grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), 1,
                        3, grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), wo.da);

                    // Only the toolbar image changes here. Both images come from form fields.
                    if (exsist)
                    {
                        ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents_exits;
                    }
                    else
                    {
                        ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                    }
                    //******************


                    //***********//
                    //ultracombo
                    //***********//
                    cb_inven_locations.DataSource = _dt_inven_locations;
                    // The combo shows LocationName and keeps id as its value. Lokation cells
                    // therefore store the id and display the name.
                    cb_inven_locations.DisplayMember = "LocationName";
                    cb_inven_locations.ValueMember = "id";
                    
                    // Orders created from a project get the project cost-type combos and a title
                    // that includes the project number. All other orders take the else branch.
                    if (_bil_creatfrom == WorkOrdreCreatedFrom.proj_hvd)
                    {
                        cbProjArter.Enabled = true;
                        // Clears the old binding before the new budget table is loaded.
                        cbProjArter.DataSource = null;
                        
                        int branch = 0;
                       // An unparsable proj_no leaves branch at 0, so the title reads "Projekt [ 0
                       // ]".
                       Int32.TryParse(grid_list.ActiveRow.Cells["proj_no"].Value.ToString(),out branch);
                       // With is_archive set, the title carries the ARKIV marker. For example,
                       // voucher 1042 on project 7 gives "Arbejdsordre ARKIV:  ( 1042 ) - Projekt
                       // [ 7 ]".
                       if (is_archive) this.Text = "Arbejdsordre ARKIV:  ( " + BilagsNr.ToString() + " ) - Projekt [ " + branch + " ]";
                       else this.Text = "Arbejdsordre:  ( " + BilagsNr.ToString() + " ) - Projekt [ " + branch + " ]";
                        
                        int intProjHvdId = 0;
                        // An unparsable proj_hvd_id leaves 0, and 0 is then passed to the budget
                        // lookup.
                        Int32.TryParse(grid_list.ActiveRow.Cells["proj_hvd_id"].Value.ToString(), out intProjHvdId);


                        // Unlike the other loaders, this call takes no wo.da.
                        _dtProjArter = DBProjbilagFunc.Get_ProjBudget_ByHvdId(intProjHvdId);
                        cbProjArter.DataSource = _dtProjArter;
                        cbProjArter.DisplayMember = "text";
                        cbProjArter.ValueMember = "Id";


                        // Copy gives cbProjArterLinjer its own table with the same columns and
                        // rows, so the two combos are not bound to one table object.
                        // cbProjArterLinjer is the value list of the grid's art_id column.
                        DataTable dtNew = _dtProjArter.Copy();
                        cbProjArterLinjer.DataSource = dtNew;
                        cbProjArterLinjer.DisplayMember = "text";
                        cbProjArterLinjer.ValueMember = "Id";
                    }
                    else
                    {
                        // For orders not created from a project, both cost-type combos are left
                        // with no data source.
                        cbProjArter.Enabled = false;
                        cbProjArter.DataSource = null;
                        cbProjArterLinjer.DataSource = null;
                        // Same titles as the project branch, without the project part, for example
                        // "Arbejdsordre:  ( 1042 )".
                        if (is_archive) this.Text = "Arbejdsordre ARKIV:  ( " + BilagsNr.ToString() + " )";
                        else this.Text = "Arbejdsordre:  ( " + BilagsNr.ToString() + " )";
                    }
                    //**************

                    //***********
                    //List other jobs
                    //***********
                    gridAndreOpgaver.DataSource = null;
                    // Any exception while loading or binding the other orders is shown in a
                    // message box and not rethrown, so load_notes below still runs.
                    try
                    {
                        // Passes the current BilagsNr along with the customer number, and the
                        // result is bound to gridAndreOpgaver.
                        _dtAndreOpgaveHvd = db_work_order_func.get_other_work_orders_by_debitor(grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), BilagsNr, wo.da);

                        gridAndreOpgaver.DataSource = _dtAndreOpgaveHvd;
                        // The third tab (index 2) is enabled only when the customer has other
                        // orders. With none, the tab stays visible but disabled, and its caption
                        // starts with "(-)".
                        if (_dtAndreOpgaveHvd.Rows.Count > 0)
                        {
                            tcThisBilag.Tabs[2].Text = "Andre opgaver ( " + grid_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " )";
                            tcThisBilag.Tabs[2].Enabled = true;
                        }
                        else
                        {
                            tcThisBilag.Tabs[2].Text = "(-) Andre opgaver ( " + grid_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " )";
                            tcThisBilag.Tabs[2].Enabled = false;
                        }
                    }
                    catch (Exception ex)
                    { MessageBox.Show(ex.Message); }

                    // Runs while the connection is still open, as the last step of the reload.
                    load_notes(wo.da);
                }
            }
        }

        /// <summary>
        /// Configures the line grid: it hides every column, adds the button and note columns if
        /// they are missing, then reveals the line columns in a fixed order. Optional columns
        /// depend on workorder_settings and license flags, and the archive mode makes the grid
        /// read-only.
        /// </summary>
        private void gridFakLin_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //*******
            UltraGridLayout _UltraDisplayLayout = e.Layout;
            //*******

            //*********
            ValueList value_list;
            // The value list is created only when it is missing, so a repeated layout
            // initialisation reuses the existing one.
            if (!_UltraDisplayLayout.ValueLists.Exists("ValueListType"))
            {
                value_list = _UltraDisplayLayout.ValueLists.Add("ValueListType");
                // The stored data values are 0 and 1. A LinieType cell holding 0 displays "Tekst",
                // and 1 displays "Vare".
                value_list.ValueListItems.Add(0, "Tekst");
                value_list.ValueListItems.Add(1, "Vare");
            }
            // pos is increased before each shown column takes its VisiblePosition, so positions
            // run without gaps from 1. For example, with art_field off, LeveringsDato gets 1,
            // LinieType 2 and VareNr 3. With it on, art_id takes 3 and VareNr moves to 4.
            int pos = 0;
            //*******
            grid_lines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            grid_lines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_lines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            grid_lines.DisplayLayout.TabNavigation = TabNavigation.NextCell;
            //*********
            //*********
            var band = _UltraDisplayLayout.Bands[0];
            //******
            //*********
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Every column starts hidden, so a column is shown only if a block below sets
                // Hidden to false. A new data column stays hidden until it gets such a block.
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                // Sorting indicators are turned off for all columns here. Only LinieNr gets one
                // back at the end.
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }
            //******
            if (!band.Columns.Exists("DeleteButton"))
            {
                Infragistics.Win.UltraWinGrid.UltraGridColumn delete_by;
                delete_by = band.Columns.Add("DeleteButton");
                delete_by.Width = 20;
                delete_by.Header.Caption = "";
                delete_by.CellAppearance.Image = Properties.Resources.Delete_16bit;
                delete_by.CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
                delete_by.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            }
            if (!band.Columns.Exists("DragButton"))
            {
                Infragistics.Win.UltraWinGrid.UltraGridColumn drag_by;
                drag_by = band.Columns.Add("DragButton");
                drag_by.Width = 20;
                drag_by.Header.Caption = "";
                // Clicking this column selects the whole row instead of entering edit mode.
                drag_by.CellClickAction = CellClickAction.RowSelect;
                drag_by.CellAppearance.Image = Properties.Resources.Move_16bit;
            }
            //*******
            //__________
            //**********
            pos++;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 90;
            band.Columns["LeveringsDato"].Header.VisiblePosition = pos;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithoutDropDown;
            band.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            // Whether Tab stops in this column comes from the settings. The same applies to each
            // TabStop that reads workorder_settings below.
            band.Columns["LeveringsDato"].TabStop = workorder_settings.linedate_field_tab;
            band.Columns["LeveringsDato"].MinWidth = 80;
            band.Columns["LeveringsDato"].MaxWidth = 90;
            band.Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;

            //***********
            pos++;
            band.Columns["LinieType"].Header.Caption = "Linietype";
            band.Columns["LinieType"].Width = 80;
            band.Columns["LinieType"].Header.VisiblePosition = pos;
            band.Columns["LinieType"].Hidden = false;
            band.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // Binds to the "ValueListType" list built at the top of this method.
            band.Columns["LinieType"].ValueList = _UltraDisplayLayout.ValueLists["ValueListType"];
            // An empty cell is stored as an empty string and displayed as a single space.
            band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LinieType"].NullText = " ";
            band.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["LinieType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            band.Columns["LinieType"].TabStop = workorder_settings.linetype_field_tab;
            band.Columns["LinieType"].MinWidth = 80;
            band.Columns["LinieType"].MaxWidth = 80;
            band.Columns["LinieType"].CellActivation = Activation.AllowEdit;

            // The column appears only when both the setting and the project module license are on.
            // Otherwise art_id stays hidden and pos is not advanced.
            if (workorder_settings.art_field && LicenseUtils.ModProjekt)
            {
                //***********
                pos++;
                band.Columns["art_id"].Header.Caption = "Art";
                band.Columns["art_id"].Width = 90;
                band.Columns["art_id"].Header.VisiblePosition = pos;
                band.Columns["art_id"].Hidden = false;
                band.Columns["art_id"].CellAppearance.TextHAlign = HAlign.Left;
                // The values come from cbProjArterLinjer, which is filled only when a project
                // order is activated. For other orders it stays unbound.
                band.Columns["art_id"].ValueList = cbProjArterLinjer as IValueList;
                band.Columns["art_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["art_id"].NullText = " ";
                band.Columns["art_id"].SortIndicator = SortIndicator.Disabled;
                band.Columns["art_id"].TabStop = workorder_settings.art_field_tab;
                band.Columns["art_id"].CellActivation = Activation.AllowEdit;
            }


            //*********
            pos++;
            band.Columns["VareNr"].Header.Caption = "Nummer";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = pos;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // Explicitly leaves VareNr without a value list, so it stays a free-text number.
            band.Columns["VareNr"].ValueList = null;
            band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            band.Columns["VareNr"].MinWidth = 120;
            band.Columns["VareNr"].MaxWidth = 150;
            band.Columns["VareNr"].CellActivation = Activation.AllowEdit;
            //**********
            pos++;
            band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band.Columns["Betegnelse"].Width = 250;
            band.Columns["Betegnelse"].Header.VisiblePosition = pos;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            // FormattedText display is used here and for the note and unit columns.
            band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Betegnelse"].TabStop = workorder_settings.description_field_tab;
            band.Columns["Betegnelse"].MinWidth = 250;
            band.Columns["Betegnelse"].MaxWidth = 250;
            band.Columns["Betegnelse"].CellActivation = Activation.AllowEdit;

            // The internal note column is optional. When shown, it sits right after Betegnelse.
            if (workorder_settings.line_column_note)
            {
                pos++;
                band.Columns["note"].Header.Caption = "Intern note";
                band.Columns["note"].Width = 150;
                band.Columns["note"].Header.VisiblePosition = pos;
                band.Columns["note"].Hidden = false;
                band.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["note"].CellAppearance.TextVAlign = VAlign.Middle;
                band.Columns["note"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["note"].TabStop = workorder_settings.line_column_note_tab;
                band.Columns["note"].MinWidth = 150;
                band.Columns["note"].MaxWidth = 150;
                band.Columns["note"].CellActivation = Activation.AllowEdit;
            }
            //*************
            pos++;
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 100;
            band.Columns["Antal"].Header.VisiblePosition = pos;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Antal"].TabStop = workorder_settings.quantity_field_tab;
            // Antal's numeric formatting is delegated to GridValues.amount_decimal_column, which
            // the price, discount and margin columns also use.
            GridValues.amount_decimal_column(band.Columns["Antal"], false);
            band.Columns["Antal"].MinWidth = 100;
            band.Columns["Antal"].MaxWidth = 100;
            band.Columns["Antal"].CellActivation = Activation.AllowEdit;
            // Like art_id, Dim needs both its setting and the dimension module license.
            if (workorder_settings.dimensions_field && LicenseUtils.ModDim)
            {
                pos++;
                band.Columns["Dim"].Header.Caption = "Dim";
                band.Columns["Dim"].Width = 90;
                band.Columns["Dim"].Header.VisiblePosition = pos;
                band.Columns["Dim"].Hidden = false;
                band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                // The values are taken from cbDim.
                band.Columns["Dim"].ValueList = cbDim as IValueList;
                band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Dim"].NullText = " ";
                band.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Dim"].TabStop = workorder_settings.dimensions_field_tab;
                band.Columns["Dim"].MinWidth = 80;
                band.Columns["Dim"].MaxWidth = 90;
                band.Columns["Dim"].CellActivation = Activation.AllowEdit;
            }
            //**********
            if (workorder_settings.line_column_unit)
            {
                pos++;
                band.Columns["Enhed"].Header.Caption = "Enhed";
                band.Columns["Enhed"].Width = 100;
                band.Columns["Enhed"].Header.VisiblePosition = pos;
                band.Columns["Enhed"].Hidden = false;
                band.Columns["Enhed"].TabStop = workorder_settings.line_column_unit_tab;
                band.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Middle;
                band.Columns["Enhed"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["Enhed"].TabStop = workorder_settings.line_column_unit_tab;
                band.Columns["Enhed"].MinWidth = 100;
                band.Columns["Enhed"].MaxWidth = 100;
                band.Columns["Enhed"].CellActivation = Activation.AllowEdit;
            }
            // The value list is cb_inven_locations, bound by the row-activation handler to the
            // inventory location table (id stored, LocationName shown).
            if (workorder_settings.location_field)
            {
                pos++;
                band.Columns["Lokation"].Header.Caption = "Lagersted";
                band.Columns["Lokation"].Width = 100;
                band.Columns["Lokation"].Header.VisiblePosition = pos;
                band.Columns["Lokation"].Hidden = false;
                band.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Lokation"].ValueList = cb_inven_locations as IValueList;
                band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Lokation"].NullText = " ";
                band.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Lokation"].TabStop = workorder_settings.location_field_tab;
                band.Columns["Lokation"].MinWidth = 100;
                band.Columns["Lokation"].MaxWidth = 100;
                band.Columns["Lokation"].CellActivation = Activation.AllowEdit;
            }
            // Cost price, list price and margin are each shown only when their own setting is on.
            // Each one advances pos only in that case.
            if (workorder_settings.cost_price)
            {
                pos++;
                band.Columns["VareKøbsPris"].Header.Caption = "Kostpris";
                band.Columns["VareKøbsPris"].Width = 100;
                band.Columns["VareKøbsPris"].Header.VisiblePosition = pos;
                band.Columns["VareKøbsPris"].Hidden = false;
                band.Columns["VareKøbsPris"].TabStop = workorder_settings.cost_price_tab;
                band.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;
                GridValues.amount_decimal_column(band.Columns["VareKøbsPris"], false);
                band.Columns["VareKøbsPris"].MinWidth = 100;
                band.Columns["VareKøbsPris"].MaxWidth = 100;
                band.Columns["VareKøbsPris"].CellActivation = Activation.AllowEdit;
            }
            if (workorder_settings.list_price)
            {
                pos++;
                band.Columns["list_price"].Header.Caption = "Listepris";
                band.Columns["list_price"].Width = 100;
                band.Columns["list_price"].Header.VisiblePosition = pos;
                band.Columns["list_price"].Hidden = false;
                band.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                band.Columns["list_price"].TabStop = workorder_settings.list_price_tab;
                GridValues.amount_decimal_column(band.Columns["list_price"], false);
                band.Columns["list_price"].MinWidth = 100;
                band.Columns["list_price"].MaxWidth = 100;
                band.Columns["list_price"].CellActivation = Activation.AllowEdit;
            }

            if (workorder_settings.avance)
            {
                pos++;
                band.Columns["Avance"].Header.Caption = "Avance %";
                band.Columns["Avance"].Width = 100;
                band.Columns["Avance"].Header.VisiblePosition = pos;
                band.Columns["Avance"].Hidden = false;
                band.Columns["Avance"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Avance"].TabStop = workorder_settings.avance_tab;
                GridValues.amount_decimal_column(band.Columns["Avance"], false);
                band.Columns["Avance"].MinWidth = 100;
                band.Columns["Avance"].MaxWidth = 100;
                band.Columns["Avance"].CellActivation = Activation.AllowEdit;
            }
            //**********
            pos++;
            // The caption includes kurs_label as it is at the moment the layout is initialised.
            band.Columns["Pris"].Header.Caption = "Pris (" + kurs_label + ")" ;
            band.Columns["Pris"].Width = 100;
            band.Columns["Pris"].Header.VisiblePosition = pos;
            band.Columns["Pris"].Hidden = false;
            band.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Pris"].TabStop = workorder_settings.price_field_tab;
            GridValues.amount_decimal_column(band.Columns["Pris"], false);
            band.Columns["Pris"].MinWidth = 90;
            band.Columns["Pris"].MaxWidth = 100;
            band.Columns["Pris"].CellActivation = Activation.AllowEdit;
            //***************
            pos++;
            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["RabatPct"].Width = 80;
            band.Columns["RabatPct"].Header.VisiblePosition = pos;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            band.Columns["RabatPct"].TabStop = workorder_settings.discount_field_tab;
            GridValues.amount_decimal_column(band.Columns["RabatPct"], false);
            band.Columns["RabatPct"].MinWidth = 70;
            band.Columns["RabatPct"].MaxWidth = 80;
            band.Columns["RabatPct"].CellActivation = Activation.AllowEdit;

            //***************

            pos++;
            // Ialt has no TabStop and no CellActivation setting in this method.
            band.Columns["Ialt"].Header.Caption = "I alt (" + kurs_label + ")";
            band.Columns["Ialt"].Width = 120;
            band.Columns["Ialt"].Header.VisiblePosition = pos;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].TabStop = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            //********
            band.Columns["Ialt"].Format = "#,##0.00";
            band.Columns["Ialt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Ialt"].MinWidth = 100;
            band.Columns["Ialt"].MaxWidth = 120;

            //***************
            //NOTAT CELLE
            pos++;
            // Like DeleteButton and DragButton, NotatText is added only when the band does not
            // already have it.
            if (!band.Columns.Exists("NotatText"))
                band.Columns.Add("NotatText");
            // NotatText is an unbound string column. Activation.Disabled keeps it from being
            // edited or entered.
            band.Columns["NotatText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["NotatText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["NotatText"].DataType = typeof(string);
            band.Columns["NotatText"].Hidden = false;
            band.Columns["NotatText"].Header.VisiblePosition = pos;
            band.Columns["NotatText"].Header.Caption = "Notat";
            band.Columns["NotatText"].Width = 50;
            band.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["NotatText"].CellActivation = Activation.Disabled;
            band.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;
            band.Columns["NotatText"].TabStop = false;
            band.Columns["NotatText"].MinWidth = 40;
            band.Columns["NotatText"].MaxWidth = 50;
            
            // The button columns get their remaining settings here, after all data columns have
            // been placed. Neither gets a VisiblePosition.
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DeleteButton"].TabStop = false;
            band.Columns["DeleteButton"].MinWidth = 20;
            band.Columns["DeleteButton"].MaxWidth = 30;

            band.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DragButton"].TabStop = false;
            band.Columns["DragButton"].MinWidth = 20;


            // LinieNr takes the last position but stays hidden. It is the only column with an
            // ascending sort indicator, which orders the rows by line number.
            pos++;
            band.Columns["LinieNr"].Header.Caption = "LinieNr";
            band.Columns["LinieNr"].Width = 120;
            band.Columns["LinieNr"].Header.VisiblePosition = pos;
            band.Columns["LinieNr"].Hidden = true;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;
            // Extended selection allows several line rows to be selected at once.
            _UltraDisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            // In archive mode, updating, adding and deleting are switched off after the helper
            // call. The helper receives null for the autofit style and the click action, where the
            // editable grid gets ExtendLastColumn and EditAndSelectText.
            if (is_archive)
            {
                ultragrid.set_grid_override_settings(grid_lines, true, true, true, false, null, null);
                _UltraDisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                _UltraDisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                _UltraDisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            }
            else ultragrid.set_grid_override_settings(grid_lines, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);
        }
    }
}
