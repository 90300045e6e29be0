/*
 * Sets up and drives the form's gridVare counting grid. InitializeLayout hides every bound column,
 * shows a fixed set in a fixed order and adds unbound columns for location name, position, time
 * and adjustment. InitializeRow then fills those columns for each row from the bound values and
 * the Location_list and item_no_positions_list lookups. Editing flows through KeyDown, which
 * clamps negative entries and stamps the count time; BeforeRowUpdate then marks the row done, and
 * AfterRowUpdate writes it back through DoUpdate by list index. RefreshGrid rebuilds the shared
 * _ds_inven_counting data set and rebinds the grid, and the two prompt-driven methods copy
 * selections into form fields, run close_form_ok and then reload.
 */
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Z.BulkOperations;
using System.Data.Linq;
using ToolLib;
using System.Drawing;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.ImportDef;
using Landaro.GemDocuments;
using GlobalFormLib.SendMail;
using GlobalFormLib.PromtFields;
using static ToolLib.ToolCase;
using static ToolLib.DbFunctionsAll;
using Infragistics.Win.UltraWinEditors;
using GemBox.Spreadsheet;



namespace Landaro.Vare
{
    public partial class InventoryCount_old : Form
    {
        /// <summary>
        /// Builds the column layout each time the grid's layout is initialised: every bound column
        /// is first hidden, then the wanted ones are shown one by one with a rising visible
        /// position, with unbound display columns added in between. Positions run from 1 for VareNr
        /// to 13 for Opdateret, and the hidden Lokation column holds position 6.
        /// </summary>
        private void gridVare_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Running header position, incremented after each configured column, so moving a block
            // below moves that column in the grid.
            int visiblelocation = 0;

            UltraGridBand band = e.Layout.Bands[0];
            // Only these bound keys stay in the column chooser. Lokation is absent, so the user
            // can neither see nor restore it; its text is shown through Lokation_str instead.
            String[] wantvisible = { "VareNr", "Barstk", "Betegnelse", "Beholdning", "OptaltAntal","OptaltTid", "Opdateret","KostPris"};
            // Every bound column is hidden and taken out of the chooser first, so any column the
            // data source returns beyond those configured below stays invisible. Columns added
            // later in this method are not touched by this loop.
            for (int b = 0; b <= band.Columns.Count - 1; b++)
            {
                band.Columns[b].Hidden = true;
                GridFilter.band = band.Columns[b];
                band.Columns[b].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // Key.Equals matches exact, case-sensitive keys, so a key spelled differently in
                // the data stays out of the chooser.
                if (wantvisible.Any(band.Columns[b].Key.Equals))
                {
                    band.Columns[b].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }

            }
            visiblelocation++;

            band.Columns["VareNr"].Header.Caption = "Varenr";
            band.Columns["VareNr"].Width = 100;
            band.Columns["VareNr"].Header.VisiblePosition = visiblelocation;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // ActivateOnly lets the cell take focus without being edited; in this layout only
            // OptaltAntal, OptaltTid and KostPris use AllowEdit.
            band.Columns["VareNr"].CellActivation = Activation.ActivateOnly;
            visiblelocation++;

            band.Columns["Barstk"].Header.Caption = "Barcode";
            band.Columns["Barstk"].Width = 200;
            band.Columns["Barstk"].Header.VisiblePosition = visiblelocation;
            band.Columns["Barstk"].Hidden = false;
            band.Columns["Barstk"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Barstk"].CellActivation = Activation.ActivateOnly;
            visiblelocation++;

            band.Columns["Betegnelse"].Header.Caption = "Navn";
            band.Columns["Betegnelse"].Width = 250;
            band.Columns["Betegnelse"].Header.VisiblePosition = visiblelocation;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellActivation = Activation.ActivateOnly;
            visiblelocation++;

            band.Columns["Beholdning"].Header.Caption = "På Lager";
            band.Columns["Beholdning"].Width = 75;
            band.Columns["Beholdning"].Header.VisiblePosition = visiblelocation;
            band.Columns["Beholdning"].Hidden = false;
            band.Columns["Beholdning"].CellAppearance.TextHAlign = HAlign.Right;
            // Format, mask, pad and prompt characters come from the shared GlobalVar settings, so
            // Beholdning, OptaltAntal, Diff and KostPris show the same decimals.
            band.Columns["Beholdning"].Format = GlobalVar.use_decimals_format;
            band.Columns["Beholdning"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["Beholdning"].PadChar = GlobalVar.use_pad_char;
            band.Columns["Beholdning"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["Beholdning"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Beholdning"].CellActivation = Activation.ActivateOnly;
            visiblelocation++;

            band.Columns["OptaltAntal"].Header.Caption = "Optalt";
            band.Columns["OptaltAntal"].Width = 100;
            band.Columns["OptaltAntal"].Header.VisiblePosition = visiblelocation;
            band.Columns["OptaltAntal"].Hidden = false;
            band.Columns["OptaltAntal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["OptaltAntal"].Format = GlobalVar.use_decimals_format;
            band.Columns["OptaltAntal"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["OptaltAntal"].PadChar = GlobalVar.use_pad_char;
            band.Columns["OptaltAntal"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["OptaltAntal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // The counted quantity is the main entry column; KeyDown moves the cursor down and up
            // within it and falls back to it when no cell is active.
            band.Columns["OptaltAntal"].CellActivation = Activation.AllowEdit;
            visiblelocation++;
            
            band.Columns["Lokation"].Header.Caption = "Lagersted";
            band.Columns["Lokation"].Width = 100;
            band.Columns["Lokation"].Header.VisiblePosition = visiblelocation;
            // Lokation keeps the raw id that InitializeRow uses for the name and position lookups;
            // it stays hidden while Lokation_str shows the name.
            band.Columns["Lokation"].Hidden = true;
            band.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Lokation"].Nullable = Nullable.Null;
            band.Columns["Lokation"].NullText = " ";
            band.Columns["Lokation"].TabStop = true;
            band.Columns["Lokation"].CellActivation = Activation.ActivateOnly;
            visiblelocation++;

            // Unbound column with no data behind it, so it is not part of the inven_counting
            // table; its value is written per row in InitializeRow.
            band.Columns.Add("Lokation_str");
            band.Columns["Lokation_str"].Header.Caption = "Lagersted";
            band.Columns["Lokation_str"].Width = 100;
            band.Columns["Lokation_str"].Header.VisiblePosition = visiblelocation;
            band.Columns["Lokation_str"].Hidden = false;
            band.Columns["Lokation_str"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Lokation_str"].Nullable = Nullable.Null;
            band.Columns["Lokation_str"].NullText = " ";
            band.Columns["Lokation_str"].TabStop = true;
            band.Columns["Lokation_str"].CellActivation = Activation.ActivateOnly;
            visiblelocation++;

            // Unbound column filled from item_no_positions_list by item number and location id,
            // and set to an empty string when no entry matches.
            band.Columns.Add("Postion_str");
            band.Columns["Postion_str"].Header.Caption = "Position";
            band.Columns["Postion_str"].Width = 100;
            band.Columns["Postion_str"].Header.VisiblePosition = visiblelocation;
            band.Columns["Postion_str"].Hidden = false;
            band.Columns["Postion_str"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Postion_str"].Nullable = Nullable.Null;
            band.Columns["Postion_str"].NullText = " ";
            band.Columns["Postion_str"].TabStop = true;
            band.Columns["Postion_str"].CellActivation = Activation.ActivateOnly;
            visiblelocation++;

            // OptaltTid is editable by hand and is also set to the current time by KeyDown when a
            // changed count is confirmed.
            band.Columns["OptaltTid"].Header.Caption = "Dato";
            band.Columns["OptaltTid"].Width = 80;
            band.Columns["OptaltTid"].Header.VisiblePosition = visiblelocation;
            band.Columns["OptaltTid"].Hidden = false;
            band.Columns["OptaltTid"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["OptaltTid"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltTid"].CellActivation = Activation.AllowEdit;
            visiblelocation++;

            // Unbound text column holding the time part of OptaltTid, written by InitializeRow
            // with ToShortTimeString; it stays empty for rows without a count time.
            band.Columns.Add("OptaltTidStr");
            band.Columns["OptaltTidStr"].Style = ColumnStyle.Default;
            band.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["OptaltTidStr"].DataType = typeof(String);
            band.Columns["OptaltTidStr"].Hidden = false;
            band.Columns["OptaltTidStr"].Header.VisiblePosition = visiblelocation;
            band.Columns["OptaltTidStr"].Header.Caption = "Tid";
            band.Columns["OptaltTidStr"].Width = 60;
            band.Columns["OptaltTidStr"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["OptaltTidStr"].Format = "HH:mm";
            band.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltTidStr"].CellActivation = Activation.ActivateOnly;
            visiblelocation++;

            // Unbound decimal column for the adjustment computed per row in InitializeRow, counted
            // minus on hand for done rows; for example 7 counted against 10 on hand shows -3.
            band.Columns.Add("Diff");
            band.Columns["Diff"].Style = ColumnStyle.Default;
            band.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["Diff"].DataType = typeof(decimal);
            band.Columns["Diff"].Hidden = false;
            band.Columns["Diff"].Header.VisiblePosition = visiblelocation;
            band.Columns["Diff"].Header.Caption = "Regulering";
            band.Columns["Diff"].Width = 80;
            band.Columns["Diff"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Diff"].Format = GlobalVar.use_decimals_format;
            band.Columns["Diff"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["Diff"].PadChar = GlobalVar.use_pad_char;
            band.Columns["Diff"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Diff"].CellActivation = Activation.ActivateOnly;
            visiblelocation++;

            band.Columns["KostPris"].Header.Caption = "Kostpris";
            band.Columns["KostPris"].Width = 100;
            band.Columns["KostPris"].Header.VisiblePosition = visiblelocation;
            band.Columns["KostPris"].Hidden = false;
            band.Columns["KostPris"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["KostPris"].Format = GlobalVar.use_decimals_format;
            band.Columns["KostPris"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["KostPris"].PadChar = GlobalVar.use_pad_char;
            band.Columns["KostPris"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["KostPris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // KostPris is editable; KeyDown clamps a negative entry to 0 but, unlike OptaltAntal,
            // stamps no time.
            band.Columns["KostPris"].CellActivation = Activation.AllowEdit;
            visiblelocation++;

            // Opdateret is the done flag set by BeforeRowUpdate and KeyDown; InitializeRow colours
            // a row yellow when it is true.
            band.Columns["Opdateret"].Header.Caption = "Done";
            band.Columns["Opdateret"].Width = 75;
            band.Columns["Opdateret"].Header.VisiblePosition = visiblelocation;
            band.Columns["Opdateret"].Hidden = false;
            band.Columns["Opdateret"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Opdateret"].CellActivation = Activation.ActivateOnly;

            // One row is selected at a time by clicking any of its cells.
            e.Layout.Override.SelectTypeRow = SelectType.SingleAutoDrag;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // The shared override settings run before the numbering style below, so any numbering
            // value they set is replaced by VisibleIndex.
            ultragrid.set_grid_override_settings(gridVare, true, true, true, true, null, null);
            e.Layout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
            // The layout built above is captured in df_grid_display before sel_displaylayout
            // applies the layout stored under this form's name; BeforeColumnChooserDisplayed later
            // passes this captured copy on.
            df_grid_display = ultragrid.get_displaylayout(gridVare);
            ultragrid.sel_displaylayout(gridVare, this.Name);

        }

        /// <summary>
        /// Runs for each row as it is initialised and derives the unbound cells: the yellow done
        /// colour, the time text, the Diff adjustment and the location and position names. The
        /// casts expect Opdateret to hold a boolean and Beholdning to convert to decimal.
        /// </summary>
        private void gridVare_InitializeRow(object sender, InitializeRowEventArgs e)
        {

                                if (((Boolean)e.Row.Cells["Opdateret"].Value) == true) { e.Row.Appearance.BackColor = Color.Yellow; }
                                // A database null gives an empty string from ToString, so rows
                                // without a count time skip DateTime.Parse and keep OptaltTidStr
                                // empty.
                                if (e.Row.Cells["OptaltTid"].Value.ToString() != "")
                                {
                                    DateTime dt1 = DateTime.Parse(e.Row.Cells["OptaltTid"].Value.ToString());
                                    e.Row.Cells["OptaltTidStr"].Value = dt1.ToShortTimeString();
                                }
                                // With non-zero stock, a done row gets counted minus stock and an
                                // unfinished row gets 0. With zero stock the adjustment is just
                                // the counted quantity, so 4 counted gives 4.
                                if (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) != 0)
                                {
                                    if ((Boolean)e.Row.Cells["Opdateret"].Value)
                                    {
                                        {
                                            try
                                            {
                                                // Counted 7 with stock 10 gives 7 + 10 * -1 = -3; a
                                                // count of 0 takes the else branch and gives -10,
                                                // the whole stock written off.
                                                if (Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value.ToString()) != 0)
                                                    e.Row.Cells["Diff"].Value = (Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value) + Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1);
                                                else
                                                    e.Row.Cells["Diff"].Value = (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1);
                                            }
                                            catch
                                            {
                                                // A value that fails to convert shows the item
                                                // number of that row and lets the row's
                                                // initialisation go on.
                                                LandaroMessageBox.Show("Fejl i denne linje: " + e.Row.Cells["VareNr"].Value.ToString());
                                            }
                                        }
                                    }
                                    else
                                        e.Row.Cells["Diff"].Value = 0.00M;
                                }
                                else

                                    e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value);

                                //location_str
                                if (e.Row.Cells["Lokation"].Value != null)
                                {
                                    int Id;

                                    // A Lokation value that does not parse leaves Id at 0, which
                                    // is then looked up like any other id.
                                    int.TryParse(Convert.ToString(e.Row.Cells["Lokation"].Value), out Id);
                                    
                                    // The Exists check guards the FirstOrDefault below, which
                                    // would be null without a match; when no location matches,
                                    // Lokation_str keeps whatever it held.
                                    if (Location_list.Exists(s => s.id == Id))
                                        e.Row.Cells["Lokation_str"].Value = Location_list.Where(w => w.id == Id).FirstOrDefault().name;
                                    if (e.Row.Cells["VareNr"].Value != null)
                                    {
                                        // Positions match on both item number and location, with
                                        // the location id compared as text, so one item can show a
                                        // different position in each location.
                                        if (item_no_positions_list.Exists(s => s.itemno == e.Row.Cells["VareNr"].Value.ToString() && s.location_id == Id.ToString()))
                                            e.Row.Cells["Postion_str"].Value = item_no_positions_list.Where(w => w.itemno == e.Row.Cells["VareNr"].Value.ToString() && w.location_id == Id.ToString()).FirstOrDefault().item_position_text;
                                        else
                                            e.Row.Cells["Postion_str"].Value = "";
                                    }
                                }


        }

        /// <summary>
        /// Double-clicking a cell that is not already in edit mode makes it active and opens it for
        /// editing; the column at index 18 is left out.
        /// </summary>
        private void gridVare_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.IsInEditMode == true)
                return;

            if (e.Cell.Column.Index != 18)
            {
                gridVare.ActiveCell = e.Cell;
                // BeginInvoke queues EnterEditMode on the message loop, so edit mode starts only
                // after the grid has finished handling this double-click.
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(EnterEditMode));
            }

        }

        /// <summary>
        /// Writes a committed row back to the database through DoUpdate, keyed on the id column.
        /// </summary>
        private void gridVare_AfterRowUpdate(object sender, RowEventArgs e)
        {
            

            // ListIndex is used as the row's position in the inven_counting table, which holds
            // only while the binding list keeps the table's row order.
            int Row = e.Row.ListIndex;

            int returnStatus = (DoUpdate(_ds_inven_counting.Tables["inven_counting"], Row,name1: "id"));
            // Any status other than 1 is shown to the user with the returned value; the grid row
            // itself is left as edited.
            if (returnStatus != 1)
            {
                var ret = LandaroMessageBox.Show("Returstatus =" + returnStatus.ToString() + " fra databasen",
                                                    "www.vendor.example",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sets the printed page header, a footer with the print date and time, landscape
        /// orientation and a fit of the full grid width onto one page.
        /// </summary>
        private void gridVare_InitializePrint(object sender, CancelablePrintEventArgs e)
        {
            e.DefaultLogicalPageLayoutInfo.PageHeader = "Vare optælling";
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 40;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10f;

            e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. " + DateTime.Today.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8f;

            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// Preview uses the same landscape orientation and one-page width as printing, so the
        /// preview matches the printout.
        /// </summary>
        private void gridVare_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        {
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// Marks the row done just before it is committed, so any saved edit, even one to KostPris
        /// alone, stores Opdateret as true and leads InitializeRow to colour the row yellow.
        /// </summary>
        private void gridVare_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            e.Row.Cells["Opdateret"].Value = true;
        }

        /// <summary>
        /// Turns Enter and Down into confirm-and-move-down and Up into move-up for the OptaltAntal
        /// and KostPris columns, keeping the cursor in the same column. With a row active but no
        /// cell, either key puts that row's OptaltAntal cell into edit mode.
        /// </summary>
        private void gridVare_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Down) && gridVare.ActiveRow != null)
            {
                //Key Layout Down
                e.Handled = true;
                if (gridVare.ActiveCell != null)
                {
                    if (gridVare.ActiveCell.Column.Key == "OptaltAntal")
                    {
                        // Only a changed count is clamped, flagged and stamped; an unchanged cell
                        // just leaves edit mode before the move.
                        if (gridVare.ActiveCell.DataChanged)
                        {
                            if (IsNumeric(gridVare.ActiveCell.Text))
                            {
                                // A negative entry becomes 0, so -5 is stored as 0; text that is
                                // not numeric skips the clamp.
                                if (Convert.ToDecimal(gridVare.ActiveCell.Text) < 0)
                                    gridVare.ActiveCell.Value = 0;
                            }
                            gridVare.ActiveRow.Cells["Opdateret"].Value = true;
                            // The done flag and count time are set while the cell is still
                            // editing, then ExitEditMode leaves edit mode before the move to the
                            // next row.
                            gridVare.ActiveRow.Cells["OptaltTid"].Value = DateTime.Now;
                            gridVare.PerformAction(UltraGridAction.ExitEditMode);
                        }
                        else
                            gridVare.PerformAction(UltraGridAction.ExitEditMode);

                        // Moves to the next row and puts the cursor in its OptaltAntal cell, so
                        // counts can be typed row after row.
                        GridFunction.next_row_select_cell(gridVare, null, "OptaltAntal");

                    }
                    else if (gridVare.ActiveCell.Column.Key == "KostPris")
                    {
                        if (gridVare.ActiveCell.DataChanged)
                        {
                            if (IsNumeric(gridVare.ActiveCell.Text))
                            {
                                if (Convert.ToDecimal(gridVare.ActiveCell.Text) < 0)
                                    gridVare.ActiveCell.Value = 0;
                            }
                            gridVare.PerformAction(UltraGridAction.ExitEditMode);
                        }
                        else
                            gridVare.PerformAction(UltraGridAction.ExitEditMode);

                        GridFunction.next_row_select_cell(gridVare, null, "KostPris");

                    }
                }
                else
                {
                    // With no active cell the key starts counting on the current row instead of
                    // moving.
                    gridVare.ActiveRow.Cells["OptaltAntal"].Activate();
                    gridVare.PerformAction(UltraGridAction.EnterEditMode);
                }
            }//if (e.KeyCode == Keys.Down)
            if (e.KeyCode == Keys.Up && gridVare.ActiveRow != null)
            {
                //Key Layout Up
                e.Handled = true;
                if (gridVare.ActiveCell != null)
                {
                    // Up only moves when the cursor is in one of the two entry columns; in any
                    // other column the key is consumed and nothing happens.
                    if (gridVare.ActiveCell.Column.Key == "OptaltAntal" || gridVare.ActiveCell.Column.Key == "KostPris")
                        GridFunction.previous_row_select_cell(gridVare, null, gridVare.ActiveCell.Column.Key);
                }
                else
                {
                    gridVare.ActiveRow.Cells["OptaltAntal"].Activate();
                    gridVare.PerformAction(UltraGridAction.EnterEditMode);
                }

            }
            // Delete is marked handled for any row with a valid index, so the grid does not act on
            // the key.
            if (e.KeyCode == Keys.Delete && gridVare.ActiveRow != null)
                if (gridVare.ActiveRow.Index != -1)
                {
                    e.Handled = true;
                }

        }

        /// <summary>
        /// Hands the column chooser the current layout, the form name and the default layout
        /// captured in InitializeLayout.
        /// </summary>
        private void gridVare_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridVare, this.Name, e, df_grid_display);
        }

        /// <summary>
        /// Reloads all counting rows through the given adapter and rebinds the grid to new objects,
        /// replacing _dt_inven_counting, _ds_inven_counting, both import tables and the binding
        /// source.
        /// </summary>
        private void RefreshGrid(SqlDataAdapter da)
        {
            _dt_inven_counting = (DataTable)db_inven_counting_func.get_all_inven_count(da);
            _ds_inven_counting = new DataSet();
            _ds_inven_counting.Tables.Add(_dt_inven_counting);
            // AcceptChanges marks the loaded rows as unchanged, so only edits made after the
            // reload count as changes.
            _ds_inven_counting.AcceptChanges();
            // Clone copies the columns without rows, giving empty update and insert tables with
            // the same schema as the loaded table.
            _dtImport_upd = _dt_inven_counting.Clone();
            _dtImport_insert = _dt_inven_counting.Clone();

            _bs_inven_counting = new BindingSource();
            _bs_inven_counting.DataSource = _ds_inven_counting;
            // The DataMember must equal the table's name, the same name AfterRowUpdate and
            // get_stock_list use to reach the table.
            _bs_inven_counting.DataMember = "inven_counting";
            // Clearing the data source first drops the old binding, so the layout and rows are
            // initialised again from the new source.
            gridVare.DataSource = null;
            gridVare.SetDataBinding(_bs_inven_counting, "");
        }

        /***********************Events End**********************/
        /***********************Metode start**********************/


        private void EnterEditMode()
        {
            // Reached through BeginInvoke from the double-click handler, so it acts on whichever
            // cell is active when it finally runs.
            gridVare.PerformAction(UltraGridAction.EnterEditMode);
        }


        /***********************Styring af data Enumlagerstyring start**********************/

        private void get_stock_list()
        {
            // The connection stays open for the whole prompt so that its adapter can reload the
            // grid after an OK.
            using (db_conn db = new db_conn())
            {
                // The prompt gets the current counting table to work from.
                InvenGetStockList_promt igsl_promt = new InvenGetStockList_promt(_ds_inven_counting.Tables["inven_counting"]);
              
                // Only an OK result copies the prompt's selections into the form fields; a cancel
                // changes nothing, and the prompt is disposed either way.
                if (igsl_promt.ShowDialog() == DialogResult.OK)
                {
                    list_location_ids = igsl_promt.list_location_ids;
                    int_list_location_ids = igsl_promt.int_list_location_ids;
                    cbx_without_location = igsl_promt.cbx_without_location.Checked;
                    cb_restore_draft = igsl_promt.cb_restore_draft.Checked;
                    cb_Select_from_Query = igsl_promt.cb_Select_from_Query.Checked;
                    cb_update_draft = igsl_promt.cb_update_draft.Checked;
                    ugb_existing_data_Enabled = igsl_promt.ugb_existing_data.Enabled;
                    list_products = igsl_promt.list_products;
                    list_invenSum = igsl_promt.list_invenSum;
                    list_inven_counting = igsl_promt.list_inven_counting;
                    _dsInvenRegCalculate_settings = igsl_promt._dsInvenRegCalculate_settings;

                    //Call normal UpDate Function
                    close_form_ok();
                    // The reload runs after close_form_ok, so the grid is rebuilt from whatever
                    // state that call leaves.
                    RefreshGrid(db.da);
                }

                igsl_promt.Dispose();
            }
        }

        /// <summary>
        /// Same flow as get_stock_list for a file import: the prompt receives the chosen import
        /// profile and file name, and the draft flags are fixed here rather than read from the
        /// prompt.
        /// </summary>
        private void btn_import_fil_Click(object sender, EventArgs e)
        {
            using (db_conn db = new db_conn())
            {
                InvenGetStockLocation_promt igsl_promt = new InvenGetStockLocation_promt();
                igsl_promt.ImportProfile = cbLevValgt;
                igsl_promt.FileName = tbFileName.Text;

                if (igsl_promt.ShowDialog() == DialogResult.OK)
                {
                    list_location_ids = igsl_promt.list_location_ids;
                    int_list_location_ids = igsl_promt.int_list_location_ids;
                    cbx_without_location = igsl_promt.cbx_without_location.Checked;
                    // Restore draft and query selection are forced off, update draft on, and the
                    // existing-data option disabled for every file import.
                    cb_restore_draft = false;
                    cb_Select_from_Query = false;
                    cb_update_draft = true;
                    ugb_existing_data_Enabled = false;
                    list_products = igsl_promt.list_products;
                    list_invenSum = igsl_promt.list_invenSum;
                    list_inven_counting = igsl_promt.list_inven_counting;
                    _dsInvenRegCalculate_settings = igsl_promt._dsInvenRegCalculate_settings;

                    //Call normal UpDate Function
                    close_form_ok();

                    // AddFileData runs after close_form_ok and before the reload, so the grid is
                    // rebuilt only once the file data has been added.
                    AddFileData();
                    RefreshGrid(db.da);
                }

                igsl_promt.Dispose();
            }
        }
    }
}
