/*
 * Sets up and drives an Infragistics UltraGrid where counted quantities and cost prices are
 * entered for items, and writes each committed row back to the database. InitializeLayout hides
 * every column, then shows a fixed, ordered set with captions, formats and edit rights, and adds
 * the unbound columns that InitializeRow fills for each row from the bound values, Location_list,
 * item_no_positions_list and GlobalVar.ProductList. Edits go through KeyDown, which stamps
 * Opdateret and OptaltTid and commits the row. BeforeRowUpdate marks the row, and AfterRowUpdate
 * sends it to DbFunctionsAll.DoUpdate. RefreshGrid rebuilds the DataSet and binding after
 * get_stock_list copies the prompt dialog's choices into form fields.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Infragistics.Win.UltraWinToolbars;
using Landaro.DAL;
using ToolLib;
using Landaro.Utilities;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Landaro.ImportDef;
using Landaro.ThirdParty;
using Landaro.DAL.Components.Unicode;


namespace Landaro.Vare
{
    public partial class InventoryCount : Form
    {
        /// <summary>
        /// Runs when the grid builds its layout for a binding, including after RefreshGrid binds
        /// again. It first hides every column of band 0, then shows chosen columns one by one,
        /// setting caption, width, alignment, format and whether the cell can be edited. Columns
        /// added here exist only in the grid, and InitializeRow fills their values.
        /// </summary>
        private void gridVare_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            // The counter is raised before each column, so VareNr gets visible position 1, Barstk
            // 2 and the hidden ProductGroup 3, and so on. Adding a column block means adding an
            // increment before it, or later positions shift.
            int GridVisablePosition = 0;
            // The name holds band 0, the only band this layout touches.
            var column = e.Layout.Bands[0];
            string[] export_colum_keys = { "VareNr", "Barstk", "Betegnelse", "Beholdning", "OptaltAntal", "OptaltTid", "Opdateret", "KostPris" };
            // Every existing column is hidden and kept out of the column chooser, so only the
            // columns set visible below appear, whatever the table returns.
            for (int hideIndex = 0; hideIndex <= column.Columns.Count - 1; hideIndex++)
            {
                column.Columns[hideIndex].Hidden = true;
                GridFilter.SetColumnIndexChangedExclude = column.Columns[hideIndex];
                column.Columns[hideIndex].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // The Key is compared by exact, case-sensitive string equality, so only these
                // eight bound columns can be shown again by the user through the column chooser.
                // Columns added after this loop are not touched by it in this call.
                if (export_colum_keys.Any(column.Columns[hideIndex].Key.Equals))
                {
                    column.Columns[hideIndex].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }
            }

            GridVisablePosition++;
            // NoEdit lets the cell be activated and its text selected but not changed. Disabled,
            // used on other columns, blocks activation entirely.
            column.Columns["VareNr"].Header.Caption = "Varenr";
            column.Columns["VareNr"].Width = 100;
            column.Columns["VareNr"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["VareNr"].Hidden = false;
            column.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            column.Columns["VareNr"].CellActivation = Activation.NoEdit;

            GridVisablePosition++;
            column.Columns["Barstk"].Header.Caption = "Barcode";
            column.Columns["Barstk"].Width = 200;
            column.Columns["Barstk"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["Barstk"].Hidden = false;
            column.Columns["Barstk"].CellAppearance.TextHAlign = HAlign.Left;
            column.Columns["Barstk"].CellActivation = Activation.NoEdit;

            GridVisablePosition++;
            // The existence check keeps a second layout pass from adding the same key again.
            if (!(column.Columns.Exists("ProductGroup")))
                column.Columns.Add("ProductGroup");
            column.Columns["ProductGroup"].Header.Caption = "Varegruppe";
            column.Columns["ProductGroup"].Width = 100;
            column.Columns["ProductGroup"].Header.VisiblePosition = GridVisablePosition;
            // ProductGroup stays hidden but still takes a visible position. InitializeRow fills it
            // from the product list.
            column.Columns["ProductGroup"].Hidden = true;
            column.Columns["ProductGroup"].CellAppearance.TextHAlign = HAlign.Left;
            column.Columns["ProductGroup"].CellActivation = Activation.NoEdit;

            GridVisablePosition++;
            column.Columns["Betegnelse"].Header.Caption = "Navn";
            column.Columns["Betegnelse"].Width = 250;
            column.Columns["Betegnelse"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["Betegnelse"].Hidden = false;
            column.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            column.Columns["Betegnelse"].CellActivation = Activation.NoEdit;

            GridVisablePosition++;
            column.Columns["Beholdning"].Header.Caption = "På Lager";
            column.Columns["Beholdning"].Width = 75;
            column.Columns["Beholdning"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["Beholdning"].Hidden = false;
            column.Columns["Beholdning"].CellAppearance.TextHAlign = HAlign.Right;
            // The numeric columns share the GlobalVar format, mask, pad and prompt characters, so
            // Beholdning, OptaltAntal, Diff and KostPris display the same way.
            column.Columns["Beholdning"].Format = GlobalVar.use_decimals_format;
            column.Columns["Beholdning"].MaskInput = GlobalVar.use_decimals_maskinput;
            column.Columns["Beholdning"].PadChar = GlobalVar.use_pad_char;
            column.Columns["Beholdning"].PromptChar = GlobalVar.use_prompt_char;
            column.Columns["Beholdning"].CellDisplayStyle = CellDisplayStyle.PlainText;
            column.Columns["Beholdning"].CellActivation = Activation.Disabled;

            GridVisablePosition++;
            column.Columns["OptaltAntal"].Header.Caption = "Optalt";
            column.Columns["OptaltAntal"].Width = 100;
            column.Columns["OptaltAntal"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["OptaltAntal"].Hidden = false;
            column.Columns["OptaltAntal"].CellAppearance.TextHAlign = HAlign.Right;
            column.Columns["OptaltAntal"].Format = GlobalVar.use_decimals_format;
            column.Columns["OptaltAntal"].MaskInput = GlobalVar.use_decimals_maskinput;
            column.Columns["OptaltAntal"].PadChar = GlobalVar.use_pad_char;
            column.Columns["OptaltAntal"].PromptChar = GlobalVar.use_prompt_char;
            column.Columns["OptaltAntal"].CellDisplayStyle = CellDisplayStyle.PlainText;
            // OptaltAntal is one of the two columns open to editing. KeyDown handles commit and
            // row moves for it.
            column.Columns["OptaltAntal"].CellActivation = Activation.AllowEdit;


            GridVisablePosition++;
            // Lokation holds the location id and stays hidden. InitializeRow parses it to look up
            // the text shown in Lokation_str and Postion_str.
            column.Columns["Lokation"].Header.Caption = "Lagersted nr.";
            column.Columns["Lokation"].Width = 100;
            column.Columns["Lokation"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["Lokation"].Hidden = true;
            column.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
            // With EmptyString nullability and a single-space NullText, a missing value shows as
            // blank rather than as null text.
            column.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            column.Columns["Lokation"].NullText = " ";
            column.Columns["Lokation"].TabStop = true;
            column.Columns["Lokation"].CellActivation = Activation.Disabled;

            GridVisablePosition++;

            // Lokation_str is unbound. Its value is the location name that InitializeRow finds in
            // Location_list by id.
            if (!(column.Columns.Exists("Lokation_str")))
                column.Columns.Add("Lokation_str");
            column.Columns["Lokation_str"].Header.Caption = "Lagersted";
            column.Columns["Lokation_str"].Width = 100;
            column.Columns["Lokation_str"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["Lokation_str"].Hidden = false;
            column.Columns["Lokation_str"].CellAppearance.TextHAlign = HAlign.Left;
            column.Columns["Lokation_str"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            column.Columns["Lokation_str"].NullText = " ";
            column.Columns["Lokation_str"].TabStop = true;
            column.Columns["Lokation_str"].CellActivation = Activation.Disabled;


            GridVisablePosition++;

            // Postion_str is unbound. InitializeRow sets it from item_no_positions_list for the
            // row's item and location, or to an empty string when there is no match.
            if (!(column.Columns.Exists("Postion_str")))
                column.Columns.Add("Postion_str");
            column.Columns["Postion_str"].Header.Caption = "Lokation";
            column.Columns["Postion_str"].Width = 100;
            column.Columns["Postion_str"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["Postion_str"].Hidden = false;
            column.Columns["Postion_str"].CellAppearance.TextHAlign = HAlign.Left;
            column.Columns["Postion_str"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            column.Columns["Postion_str"].NullText = " ";
            column.Columns["Postion_str"].TabStop = true;
            column.Columns["Postion_str"].CellActivation = Activation.Disabled;

            GridVisablePosition++;
            // OptaltTid is the count timestamp. KeyDown sets it to DateTime.Now when a changed
            // count is committed.
            column.Columns["OptaltTid"].Header.Caption = "Dato";
            column.Columns["OptaltTid"].Width = 80;
            column.Columns["OptaltTid"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["OptaltTid"].Hidden = false;
            column.Columns["OptaltTid"].CellAppearance.TextHAlign = HAlign.Center;
            column.Columns["OptaltTid"].CellDisplayStyle = CellDisplayStyle.PlainText;
            column.Columns["OptaltTid"].CellActivation = Activation.AllowEdit;

            GridVisablePosition++;
            // OptaltTidStr is an unbound string column. InitializeRow writes the short time text
            // of OptaltTid into it.
            if (!(column.Columns.Exists("OptaltTidStr")))
                column.Columns.Add("OptaltTidStr");
            column.Columns["OptaltTidStr"].Style = ColumnStyle.Default;
            column.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            column.Columns["OptaltTidStr"].DataType = typeof(System.String);
            column.Columns["OptaltTidStr"].Hidden = false;
            column.Columns["OptaltTidStr"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["OptaltTidStr"].Header.Caption = "Tid";
            column.Columns["OptaltTidStr"].Width = 60;
            column.Columns["OptaltTidStr"].CellAppearance.TextHAlign = HAlign.Center;
            column.Columns["OptaltTidStr"].Format = "HH:mm";
            column.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.PlainText;
            column.Columns["OptaltTidStr"].CellActivation = Activation.Disabled;

            GridVisablePosition++;
            // Diff is an unbound decimal column that InitializeRow computes from OptaltAntal and
            // Beholdning. It is display only.
            if (!(column.Columns.Exists("Diff")))
                column.Columns.Add("Diff");
            column.Columns["Diff"].Style = ColumnStyle.Default;
            column.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            column.Columns["Diff"].DataType = typeof(System.Decimal);
            column.Columns["Diff"].Hidden = false;
            column.Columns["Diff"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["Diff"].Header.Caption = "Regulering";
            column.Columns["Diff"].Width = 80;
            column.Columns["Diff"].CellAppearance.TextHAlign = HAlign.Right;
            column.Columns["Diff"].Format = GlobalVar.use_decimals_format;
            column.Columns["Diff"].MaskInput = GlobalVar.use_decimals_maskinput;
            column.Columns["Diff"].PadChar = GlobalVar.use_pad_char;
            column.Columns["Diff"].PromptChar = GlobalVar.use_prompt_char;
            column.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.PlainText;
            column.Columns["Diff"].CellActivation = Activation.Disabled;

            GridVisablePosition++;
            // KostPris can be edited. KeyDown clamps negatives and commits it the same way as the
            // count.
            column.Columns["KostPris"].Header.Caption = "Kostpris";
            column.Columns["KostPris"].Width = 100;
            column.Columns["KostPris"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["KostPris"].Hidden = false;
            column.Columns["KostPris"].CellAppearance.TextHAlign = HAlign.Right;
            column.Columns["KostPris"].Format = GlobalVar.use_decimals_format;
            column.Columns["KostPris"].MaskInput = GlobalVar.use_decimals_maskinput;
            column.Columns["KostPris"].PadChar = GlobalVar.use_pad_char;
            column.Columns["KostPris"].PromptChar = GlobalVar.use_prompt_char;
            column.Columns["KostPris"].CellDisplayStyle = CellDisplayStyle.PlainText;
            column.Columns["KostPris"].CellActivation = Activation.AllowEdit;

            GridVisablePosition++;
            // Opdateret is the flag that BeforeRowUpdate and KeyDown set to true. InitializeRow
            // reads it for the yellow colour and for Diff.
            column.Columns["Opdateret"].Header.Caption = "Done";
            column.Columns["Opdateret"].Width = 75;
            column.Columns["Opdateret"].Header.VisiblePosition = GridVisablePosition;
            column.Columns["Opdateret"].Hidden = false;
            column.Columns["Opdateret"].CellAppearance.TextHAlign = HAlign.Right;
            column.Columns["Opdateret"].CellActivation = Activation.Disabled;


            // Extended selection allows several rows to be selected. RowSelect makes a single
            // click select the row instead of editing a cell, so editing starts from
            // DoubleClickCell or KeyDown.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            Landaro.Functions.ultragrid.set_grid_override_settings(gridVare);
            // Row selectors are numbered by visible index, so the numbers follow the current sort
            // and filter.
            e.Layout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;

            // The layout is captured here, before the saved layout for this form is applied on the
            // next line. df_grid_display therefore holds the layout defined above, which is later
            // given to the column chooser as the default.
            df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(gridVare);

            Landaro.Functions.ultragrid.sel_displaylayout(gridVare, this.Name);
        }
        /// <summary>
        /// Runs for each row as the grid initializes it and fills the derived cells: yellow
        /// background, time text, Diff, location name, position text and product group. It reads
        /// Opdateret, OptaltTid, Beholdning, OptaltAntal, Lokation and VareNr from the bound row.
        /// </summary>
        private void gridVare_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The cast expects Opdateret to hold a bool. A DBNull value would throw here.
            if ((Boolean)e.Row.Cells["Opdateret"].Value)
            { e.Row.Appearance.BackColor = Color.Yellow; }

            // A DBNull date gives "" from ToString and is skipped. Otherwise the value's text is
            // parsed back into a DateTime with the current culture, and only the short time is
            // written.
            if (e.Row.Cells["OptaltTid"].Value.ToString() != "")
            {
                DateTime otid = DateTime.Parse(e.Row.Cells["OptaltTid"].Value.ToString());
                e.Row.Cells["OptaltTidStr"].Value = otid.ToShortTimeString();
            }

            //Diff regulering

            if (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) != 0)
            {
                // When there is stock on hand and the row is done, Diff is counted minus on hand.
                // For example, Beholdning 10 and OptaltAntal 7 give -3. A row not yet done gets 0.
                if ((Boolean)e.Row.Cells["Opdateret"].Value)
                {
                    try
                    {
                        // Both branches give the count minus the stock on hand. With a count of 0,
                        // Beholdning 10 gives -10.
                        if (Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value.ToString()) != 0)
                            e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value) + Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                        else
                            e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                    }
                    catch
                    {
                        // If a value cannot be converted, a message names the item number, and
                        // Diff keeps its previous value.
                        LandaroMessageBox.Show("Fejl i denne linje: " + e.Row.Cells["VareNr"].Value.ToString());
                    }
                }
                else
                    e.Row.Cells["Diff"].Value = 0.00m;

            }
            else
            {
                // With nothing on hand, Diff is the whole count whether or not the row is done.
                // For example, 5 counted gives 5.
                e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value);
            }

            // Lager steder
            if (e.Row.Cells["Lokation"].Value != null)
            {
                // The id is taken through its string form. If TryParse fails, id is 0 and the
                // lookups below search for 0.
                var ID = Convert.ToString(e.Row.Cells["Lokation"].Value);
                int id;
                var result = Int32.TryParse(ID, out id);

                // Exists, then Where with FirstOrDefault, picks the first location with a matching
                // id. With no match, Lokation_str is left unchanged.
                if (Location_list.Exists(s => s.id == id))
                {
                    e.Row.Cells["Lokation_str"].Value = Location_list.Where(w => w.id == id).FirstOrDefault().name;
                }

                if (e.Row.Cells["VareNr"].Value != null)
                {
                    // A position matches on both the item number and the location id compared as
                    // strings, so the same item can show a different position for each location.
                    if (item_no_positions_list.Exists(s => s.itemno == e.Row.Cells["VareNr"].Value.ToString() && s.location_id == id.ToString()))
                    {
                        e.Row.Cells["Postion_str"].Value = item_no_positions_list.Where(w => w.itemno == e.Row.Cells["VareNr"].Value.ToString() && w.location_id == id.ToString()).FirstOrDefault().item_position_text;
                    }
                    else
                    {
                        e.Row.Cells["Postion_str"].Value = "";
                    }
                }
            }

            // Varegruppe settings

            try
            {
                // The first product in GlobalVar.ProductList with exactly the same VareNr gives
                // the group name. An unknown item gets an empty group, and an empty item number
                // leaves the cell untouched.
                if (e.Row.Cells.Exists("ProductGroup"))
                {
                    string ThisRowProductNo = Convert.ToString(e.Row.Cells["VareNr"].Value);
                    if (!string.IsNullOrEmpty(ThisRowProductNo))
                    {
                        var ThisproductInfo = Landaro.Utilities.GlobalVar.ProductList.FirstOrDefault(w => w.VareNr == ThisRowProductNo);
                        if (ThisproductInfo != null)
                            e.Row.Cells["ProductGroup"].Value = ThisproductInfo.GruppeNavn;
                        else
                            e.Row.Cells["ProductGroup"].Value = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in the group lookup are logged through Error_log_email with a timestamp
                // text in which slashes and spaces become underscores and colons are removed. The
                // row still initializes.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InventoryCount.cs gridVare_InitializeRow (#ProductGroup)", ex, "");
            }
        }

        /// <summary>
        /// A double-click activates the clicked cell and starts editing it unless it is already in
        /// edit mode.
        /// </summary>
        private void gridVare_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.IsInEditMode) return;
            int Column;
            Column = e.Cell.Column.Index;
            // Double-clicks on the column with index 18 are ignored. Every other column gets
            // activated and sent to edit mode.
            if (Column != 18)
            {
                gridVare.ActiveCell = e.Cell;
                // BeginInvoke queues EnterEditMode so that it runs after the current mouse event
                // has been handled, rather than inside it.
                this.BeginInvoke((MethodInvoker)EnterEditMode);
            }
        }
        /// <summary>
        /// After the grid commits a row, that row of the inven_counting table is written through
        /// DoUpdate, which expects a result of 1.
        /// </summary>
        private void gridVare_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // ListIndex is the row's position in the bound list, not its on-screen position, so
            // sorting in the grid does not change which table row is sent.
            int rowIndex = e.Row.ListIndex;
            int db_result = DbFunctionsAll.DoUpdate(_ds_inven_counting.Tables["inven_counting"], rowIndex,1, true, "id");
            // Any result other than 1 is shown to the user with its value. The grid row is not
            // rolled back.
            if (db_result != 1)
            {
                LandaroMessageBox.Show("Returstatus =" + db_result.ToString() + " fra databasen", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Sets the print layout: a bold centred header, a small right-aligned footer with the
        /// print date and time, landscape pages, and all columns scaled to one page wide.
        /// </summary>
        private void gridVare_InitializePrint(object sender, CancelablePrintEventArgs e)
        {

            e.DefaultLogicalPageLayoutInfo.PageHeader = "Vare optælling";
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 40;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10;

            // The footer text is built when printing starts, so it shows the time of printing, not
            // the time of the count.
            e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. "
                                                          + System.DateTime.Today.ToLongDateString() + " " + System.DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8;

            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;  // fit all columns horizontally on 1 page
        }
        /// <summary>
        /// The preview uses the same landscape, one-page-wide setting. The header and footer are
        /// set in InitializePrint.
        /// </summary>
        private void gridVare_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        {
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;  // fit all columns horizontally on 1 page
        }

        /// <summary>
        /// Every commit marks the row as done, including a commit from a KostPris edit. This is the
        /// flag InitializeRow uses for colouring and for Diff.
        /// </summary>
        private void gridVare_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            e.Row.Cells["Opdateret"].Value = true;
        }
        /// <summary>
        /// Takes over Enter, Down, Up and Delete for the grid whenever a row is active, and sets
        /// e.Handled in each case so the grid's own handling for these keys does not run.
        /// </summary>
        private void gridVare_KeyDown(object sender, KeyEventArgs e)
        {

            if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down) && gridVare.ActiveRow != null)
            {
                e.Handled = true;
                if (gridVare.ActiveCell != null)
                {
                    // For the count column, a changed value is checked, stamped and committed, and
                    // then the same column on the next row is selected.
                    if (gridVare.ActiveCell.Column.Key == "OptaltAntal")
                    {
                        if (gridVare.ActiveCell.DataChanged)
                        {
                            if (ToolCase.IsNumeric(gridVare.ActiveCell.Text))
                            {
                                // A numeric entry below zero is replaced by 0 before the commit,
                                // so -3 becomes 0. Non-numeric text is not changed here.
                                if (Convert.ToDecimal(gridVare.ActiveCell.Text) < 0)
                                    gridVare.ActiveCell.Value = 0;
                            }
                            // The flag and timestamp are set before CommitRow, so the database
                            // write that follows the commit includes them.
                            gridVare.ActiveRow.Cells["Opdateret"].Value = true;
                            gridVare.ActiveRow.Cells["OptaltTid"].Value = DateTime.Now;
                            this.gridVare.PerformAction(UltraGridAction.CommitRow);
                        }
                        else
                        {
                            // An unchanged cell only leaves edit mode, so the row is neither
                            // stamped nor written.
                            gridVare.PerformAction(UltraGridAction.ExitEditMode);
                        }
                        Landaro.Utilities.GridFunction.next_row_select_cell(this.gridVare, null, "OptaltAntal");
                    }
                    else if (gridVare.ActiveCell.Column.Key == "KostPris")
                    {
                        if (gridVare.ActiveCell.DataChanged)
                        {
                            if (ToolCase.IsNumeric(gridVare.ActiveCell.Text))
                            {
                                if (Convert.ToDecimal(gridVare.ActiveCell.Text) < 0)
                                    gridVare.ActiveCell.Value = 0;
                            }
                            this.gridVare.PerformAction(UltraGridAction.CommitRow);
                        }
                        else
                        {
                            this.gridVare.PerformAction(UltraGridAction.ExitEditMode);
                        }
                        Landaro.Utilities.GridFunction.next_row_select_cell(this.gridVare, null, "KostPris");
                    }
                }
                else
                {
                    // With no active cell, Enter or Down starts editing the count cell of the
                    // active row instead of moving to the next row.
                    gridVare.ActiveRow.Cells["OptaltAntal"].Activate();
                    this.gridVare.PerformAction(UltraGridAction.EnterEditMode);
                }

            }
            // Up moves to the same column on the previous row only from OptaltAntal or KostPris.
            // In other columns the key is swallowed and nothing moves.
            if (e.KeyCode == Keys.Up && gridVare.ActiveRow != null)
            {
                e.Handled = true;
                if (gridVare.ActiveCell != null)
                {
                    if (gridVare.ActiveCell.Column.Key == "OptaltAntal" || gridVare.ActiveCell.Column.Key == "KostPris")
                        Landaro.Utilities.GridFunction.previous_row_select_cell(this.gridVare, null, gridVare.ActiveCell.Column.Key);
                }
                else
                {
                    gridVare.ActiveRow.Cells["OptaltAntal"].Activate();
                    this.gridVare.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            // Delete is swallowed for rows whose Index is not -1, so the grid does not delete rows
            // from this key.
            if (e.KeyCode == Keys.Delete && gridVare.ActiveRow != null && gridVare.ActiveRow.Index != -1)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Passes the current layout, the default layout captured in InitializeLayout and the form
        /// name to the shared column-chooser handler.
        /// </summary>
        private void gridVare_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridVare, this.Name, e, df_grid_display);
        }
        /// <summary>
        /// Loads the count table through the given adapter and rebinds the grid to it, which makes
        /// the grid run InitializeLayout and InitializeRow again.
        /// </summary>
        private void RefreshGrid(SqlDataAdapter da)
        {
            
            _dt_inven_counting = Landaro.DAL.db_inven_counting_func.get_all_inven_count(da);

            _ds_inven_counting = new DataSet();
            _ds_inven_counting.Tables.Add(this._dt_inven_counting);
            // AcceptChanges leaves the loaded rows unchanged, so only edits made after loading
            // count as changes.
            _ds_inven_counting.AcceptChanges();



            // Clone copies the schema without rows, giving empty update and insert tables with the
            // same columns.
            _dtImport_upd = _dt_inven_counting.Clone();
            _dtImport_insert = _dt_inven_counting.Clone();


            _bs_inven_counting = new BindingSource();
            _bs_inven_counting.DataSource = _ds_inven_counting;
            // The DataMember must match the table name that AfterRowUpdate and get_stock_list also
            // look up.
            _bs_inven_counting.DataMember = "inven_counting";



            // The old binding is cleared before the new BindingSource is bound.
            gridVare.DataSource = null;
            gridVare.SetDataBinding(_bs_inven_counting, "");

        }


        /// <summary>
        /// Wraps the grid action as a parameterless method so DoubleClickCell can queue it with
        /// BeginInvoke.
        /// </summary>
        private void EnterEditMode()
        {
            this.gridVare.PerformAction(UltraGridAction.EnterEditMode);
        }



        /// <summary>
        /// Shows the stock-list prompt on the current count table, and on OK takes over its choices
        /// and reloads the grid through this connection's adapter.
        /// </summary>
        private void get_stock_list()
        {
            using (Landaro.DAL.db_conn db_co = new Landaro.DAL.db_conn())
            {

                // The prompt gets the live inven_counting table, so it can work with the rows
                // already loaded.
                InvenGetStockList_promt invenGetStockList_promt = new InvenGetStockList_promt(this._ds_inven_counting.Tables["inven_counting"]);
                if (invenGetStockList_promt.ShowDialog() == DialogResult.OK)
                {



                    // The dialog's choices are copied into fields before RefreshGrid runs. The
                    // prompt has made the count lines itself (its OK runs the selection), so
                    // close_form_ok is not run again here: it would add every line twice. On
                    // Cancel nothing is copied and the grid is left as it was.
                    this.list_location_ids = invenGetStockList_promt.list_location_ids;
                    this.int_list_location_ids = invenGetStockList_promt.int_list_location_ids;
                    this.cbx_without_location = invenGetStockList_promt.cbx_without_location.Checked;
                    this.cb_restore_draft = invenGetStockList_promt.cb_restore_draft.Checked;
                    this.cb_Select_from_Query = invenGetStockList_promt.cb_Select_from_Query.Checked;
                    this.cb_update_draft = invenGetStockList_promt.cb_update_draft.Checked;
                    this.ugb_existing_data_Enabled = invenGetStockList_promt.ugb_existing_data.Enabled;
                    // The three lists are converted with CopyList.To into their target types. The
                    // settings DataSet is taken over as is.
                    this.list_products = CopyList.To<Landaro.Utilities.EF.Vare>(invenGetStockList_promt.list_products);
                    this.list_invenSum = CopyList.To<InvenSum>(invenGetStockList_promt.list_invenSum);
                    this.list_inven_counting = CopyList.To<inven_counting>(invenGetStockList_promt.list_inven_counting);
                    this._dsInvenRegCalculate_settings = invenGetStockList_promt._dsInvenRegCalculate_settings;
                    RefreshGrid(db_co.da);


                }
                // The prompt is disposed after OK or Cancel, once its values have been read.
                invenGetStockList_promt.Dispose();

            }
        }

    
        /// <summary>
        /// Checks that an import file type and a file name have been chosen. Only when both are set
        /// does it call ImportFile.
        /// </summary>
        private void btn_import_fil_Click(object sender, EventArgs e)
        {
            var msg1 = "";

            if (cbLevValgt.ActiveRow == null)
                msg1 = "Der skal være valgt en Import filtype!";


            var msg = "";
            if (string.IsNullOrEmpty(tbFileName.Text))
                msg += "Der skal være valgt en Import fil!";
            // Both messages are joined with a line break. When only the file name is missing, msg1
            // is empty and the shown text starts with a blank line.
            if (!string.IsNullOrEmpty(msg1 + msg))
                LandaroMessageBox.Show(msg1 + Environment.NewLine + msg, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                ImportFile();
            }


        }

    }
}
