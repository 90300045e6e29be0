/*
 * Handles editing of the purchase order line grid. update_line runs when the user ends editing a
 * line with Escape, Up, Down or F3. It recalculates the active line and validates it, then either
 * rolls back edits (Escape) or sets the line type from the item number and commits the grid row,
 * and finally moves the selection or adds a new line. note_dialog_popup edits a line's description
 * in a modal dialog and may call update_line to move on. CalculateLine and UpdateHeaderTotals
 * write line and header amounts into the form's text boxes, and DeleteLineFunc removes a line with
 * its inventory and batch/serial records. The methods share GridLines, bsLineItem, bsHeaderItem
 * and PurchaseOrderContext, and the editing paths do nothing when IsArchive is true.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Shared;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.DAL;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Reports;
using Infragistics.Win.UltraWinEditors;
using static Landaro.Utilities.Enities.PurchaseOrderEnities;
using Landaro.Utilities.Enities;

namespace Landaro.Shared_forms 
{
    public partial class PurchaseOrder : Form 
    {
        /// <summary>
        /// Validates every cell of the row with ValidateDataCellInGrid and stops at the first one
        /// rejected, whose reason is left in errormessage.
        /// </summary>
        private bool ValidateDataRowInGrid(UltraGridRow _row, ref string errormessage, bool showNotificationPopup)
        {
            // A missing row counts as valid, so a caller with no active row goes on as if
            // validation had passed.
            if (_row == null)
                return true;
            // Cells are checked in the grid's cell order and checking stops at the first failure,
            // so errormessage only ever describes that one cell.
            foreach (UltraGridCell _cell in _row.Cells)
            {
                if (!ValidateDataCellInGrid(_cell, ref errormessage, showNotificationPopup))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Commits or discards edits to the active grid line depending on the key that ended
        /// editing, then moves the selection. camefrom is only written to the error log, and
        /// message collects the validation reason. Three nested try/catch layers log failures
        /// together with the last errorSection reached, so no exception reaches the caller.
        /// </summary>
        private void update_line(Keys KeyCode, ref string message, string goto_column = null, string camefrom = null, bool showNotificationPopup = false)
        {
            // Archived orders are read-only here; for them the method does nothing at all.
            if (IsArchive == false)
            {
                // errorSection is a breadcrumb that each step overwrites; the catch handlers log
                // its last value to show how far execution got before a failure.
                string errorSection = "error_step 1";
                try
                {
                    if (GridLines.ActiveRow != null)
                    {
                        errorSection = "error_step 2";
                        // The active cell's column is used only when the caller gave none, so the
                        // selection can land in the same column on the next or previous row.
                        if (String.IsNullOrEmpty(goto_column) && GridLines.ActiveCell != null)
                        {
                            goto_column = GridLines.ActiveCell.Column.Key;
                        }

                        errorSection = "error_step 3";

                        // Recalculating first means that validation below sees the line's freshly
                        // computed amounts rather than stale ones.
                        this.CalculateLine(cal_line_approach.cal_line_everything);

                        errorSection = "error_step 3.1";

                        // Escape skips validation because of short-circuit evaluation, so an
                        // invalid line can still be abandoned. For the other keys a rejected row
                        // ends the method here, with no rollback, commit or movement.
                        if ((KeyCode != Keys.Escape) && (ValidateDataRowInGrid(GridLines.ActiveRow, ref message, showNotificationPopup) == false))
                        {
                            errorSection = "error_step 4";
                            // A rejection that left no reason text fails silently, without a
                            // message box.
                            if (!String.IsNullOrEmpty(message))
                            {
                                LandaroMessageBox.Show(message, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            errorSection = "error_step 5";
                        }
                        else
                        {
                            errorSection = "error_step 6";
                            // Holds RemoveTmpLine's result; the Up case in the navigation block
                            // later uses it to decide whether to re-anchor on the last row.
                            Boolean flyt_valgt_linje_op = false;
                            // Triggers when Up is pressed on the last row. For example, with five
                            // rows the last Index is 4, so an active row at visible index 4
                            // matches.
                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.Last().Index && KeyCode == Keys.Up)
                            {
                                flyt_valgt_linje_op = RemoveTmpLine(false);
                                GridFunction.select_last_row(GridLines, null);
                            }

                            errorSection = "error_step 7";

                            // The first block changes data (rollback or commit). Its failures are
                            // logged with the call's parameters, and the navigation block below
                            // still runs afterwards.
                            try
                            {
                                switch (KeyCode)
                                {
                                    case Keys.Escape:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            errorSection = "error_step 7.1";
                                            // CancelUpdate throws away the row's pending cell
                                            // edits in the grid before the entity context is
                                            // reverted below.
                                            GridLines.ActiveRow.CancelUpdate();
                                            GridLines.ActiveRow.Selected = true;
                                            GridLines.ActiveRow.Activated = true;

                                            errorSection = "error_step 7.2";

                                            //Rollback the changes if they have been saved
                                            var modifiedEntries = PurchaseOrderContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged).ToList();
                                            errorSection = "error_step 7.3";
                                            // The loop walks every tracked entry. This check only
                                            // skips it when no entry differs from Unchanged.
                                            if (modifiedEntries.Count() > 0)
                                            {
                                                // Deleted and Modified entries are set back to
                                                // Unchanged, and Added entries are detached so a
                                                // later save will not insert them. Entries in any
                                                // other state are left alone because the switch has
                                                // no default.
                                                foreach (DbEntityEntry change in PurchaseOrderContext.ChangeTracker.Entries())
                                                {
                                                    switch (change.State)
                                                    {
                                                        case EntityState.Deleted:
                                                            change.State = EntityState.Unchanged; // Revert changes made to deleted entity.
                                                            break;
                                                        case EntityState.Added:
                                                            // Detaching removes the new entity from the context
                                                            // entirely, instead of marking it for insertion.
                                                            change.State = EntityState.Detached;
                                                            break;
                                                        case EntityState.Modified:
                                                            change.State = EntityState.Unchanged;
                                                            break;
                                                    }
                                                }
                                            }

                                            // Repaints the grid so it shows the reverted state.
                                            GridLines.Refresh();

                                            errorSection = "error_step 7.4";

                                            // Remembers the row position before a possible delete
                                            // so the selection can go back to the same index; -1
                                            // means there was no active row.
                                            int saveAtRow = -1;
                                            if (GridLines.ActiveRow != null)
                                            {
                                                saveAtRow = GridLines.ActiveRow.Index;
                                            }
                                            //delete added row
                                            if (GridLines.ActiveRow.IsAddRow || bsLineItem.Id == 0)
                                            {
                                                // A row that is the grid's add-row, or whose line
                                                // has Id 0 (never saved), is removed. Passing false
                                                // suppresses the grid's own confirmation prompt.
                                                GridLines.ActiveRow.Delete(false);
                                            }

                                            errorSection = "error_step 7.5";

                                            GridFunction.select_row_from_index(GridLines, saveAtRow);
                                            // After the selection is restored, focus goes to the
                                            // line type cell when a row exists at that index.
                                            if (GridLines.ActiveRow != null) GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["linietype"]);

                                            errorSection = "error_step 7.6";

                                            // Persists the reverted context state, so detached or
                                            // restored entries are not saved on a later call.
                                            this.SavePurchaseOrderContext(true);

                                            errorSection = "error_step 7.7";
                                        }
                                        break;

                                    case Keys.Down:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            // Runs only for a saved line (Id > 0) with
                                            // CameFromCell set. It makes the line type agree with
                                            // the item number: no item number forces type 0 and
                                            // clears VareNr, and an item number on a type-0 line
                                            // forces type 1. Example: VareNr empty and type 1
                                            // gives type 0, while VareNr "A1" and type 0 gives
                                            // type 1. Both the grid cell and bsLineItem are
                                            // written so they stay in step.
                                            if (CameFromCell != null &&
                                                bsLineItem.Id > 0)
                                            {
                                                string lineVareNr = bsLineItem.VareNr;
                                                if (String.IsNullOrEmpty(lineVareNr) && (bsLineItem.LinieType != 0))
                                                {
                                                    GridLines.ActiveRow.Cells["LinieType"].Value = 0;
                                                    bsLineItem.LinieType = 0;
                                                    GridLines.ActiveRow.Cells["VareNr"].Value = "";
                                                    bsLineItem.VareNr = "";
                                                }
                                                // The two conditions exclude each other: after the
                                                // first branch VareNr is empty, so this one cannot
                                                // also fire. bsLineItem.VareNr already holds
                                                // lineVareNr, so only the cell is rewritten.
                                                if (!String.IsNullOrEmpty(lineVareNr) && (bsLineItem.LinieType == 0))
                                                {
                                                    GridLines.ActiveRow.Cells["LinieType"].Value = 1;
                                                    bsLineItem.LinieType = 1;
                                                    GridLines.ActiveRow.Cells["VareNr"].Value = lineVareNr;
                                                }
                                            }

                                            errorSection = "error_step 7.8";

                                            if (GridLines.ActiveCell != null)
                                            {
                                                // Re-selects the active cell so the grid ends its
                                                // edit mode on that cell before the row is
                                                // committed.
                                                GridFunction.select_cell(GridLines, GridLines.ActiveCell);
                                            }
                                            errorSection = "error_step 7.9";

                                            // UpdateData pushes the grid's pending row changes
                                            // into the bound data source.
                                            GridLines.UpdateData();

                                            errorSection = "error_step 7.10";
                                        }
                                        break;

                                    case Keys.Up:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            // Same type normalisation and commit as the Down case;
                                            // any change here must be mirrored in the Down and F3
                                            // cases.
                                            if (CameFromCell != null &&
                                                bsLineItem.Id > 0)
                                            {
                                                string lineVareNr = bsLineItem.VareNr;
                                                if (String.IsNullOrEmpty(lineVareNr) && (bsLineItem.LinieType != 0))
                                                {
                                                    GridLines.ActiveRow.Cells["LinieType"].Value = 0;
                                                    bsLineItem.LinieType = 0;
                                                    GridLines.ActiveRow.Cells["VareNr"].Value = "";
                                                    bsLineItem.VareNr = "";
                                                }
                                                if (!String.IsNullOrEmpty(lineVareNr) && (bsLineItem.LinieType == 0))
                                                {
                                                    GridLines.ActiveRow.Cells["LinieType"].Value = 1;
                                                    bsLineItem.LinieType = 1;
                                                    GridLines.ActiveRow.Cells["VareNr"].Value = lineVareNr;
                                                }
                                            }

                                            errorSection = "error_step 7.8";

                                            if (GridLines.ActiveCell != null)
                                            {
                                                GridFunction.select_cell(GridLines, GridLines.ActiveCell);
                                            }
                                            errorSection = "error_step 7.9";

                                            GridLines.UpdateData();

                                            errorSection = "error_step 7.10";
                                        }
                                        break;

                                    case Keys.F3:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            // Same type normalisation and commit as the Down and
                                            // Up cases; F3 is treated like Down here and in the
                                            // navigation block.
                                            if (CameFromCell != null &&
                                                bsLineItem.Id > 0)
                                            {
                                                string lineVareNr = bsLineItem.VareNr;
                                                if (String.IsNullOrEmpty(lineVareNr) && (bsLineItem.LinieType != 0))
                                                {
                                                    GridLines.ActiveRow.Cells["LinieType"].Value = 0;
                                                    bsLineItem.LinieType = 0;
                                                    GridLines.ActiveRow.Cells["VareNr"].Value = "";
                                                    bsLineItem.VareNr = "";
                                                }
                                                if (!String.IsNullOrEmpty(lineVareNr) && (bsLineItem.LinieType == 0))
                                                {
                                                    GridLines.ActiveRow.Cells["LinieType"].Value = 1;
                                                    bsLineItem.LinieType = 1;
                                                    GridLines.ActiveRow.Cells["VareNr"].Value = lineVareNr;
                                                }
                                            }

                                            errorSection = "error_step 7.8";

                                            if (GridLines.ActiveCell != null)
                                            {
                                                GridFunction.select_cell(GridLines, GridLines.ActiveCell);
                                            }
                                            errorSection = "error_step 7.9";

                                            GridLines.UpdateData();

                                            errorSection = "error_step 7.10";
                                        }
                                        break;
                                }
                                errorSection = "error_step 8";
                            }
                            catch (Exception ex)
                            {
                                // The current time is formatted in the current culture, with "/"
                                // and spaces turned into "_" and ":" removed, and passed as the
                                // log's second argument. errorSection and the call's parameters go
                                // into the detail text.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs update_line (#)", ex,
                                    get_error_detail("") + Environment.NewLine +
                                    "error_steps: " + errorSection + Environment.NewLine +
                                    "message: " + message + Environment.NewLine +
                                    "goto_column: " + goto_column + Environment.NewLine +
                                    "camefrom: " + camefrom);
                            }

                            errorSection = "error_step 9";
                            // The second block only moves the selection and runs after the data
                            // commit. A failure here is logged separately and does not undo the
                            // commit.
                            try
                            {
                                switch (KeyCode)
                                {
                                    case Keys.Down:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            errorSection = "error_step 9.1";

                                            errorSection = "error_step 9.2";

                                            // Down moves on only from a saved line (Id > 0); an
                                            // unsaved line keeps the selection where it is.
                                            if (bsLineItem.Id > 0)
                                            {
                                                //create new row in the last row
                                                if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                                {
                                                    System.Nullable<int> nInherit_Id = null;
                                                    InsertNewLine(nInherit_Id);
                                                }
                                                else
                                                {
                                                    GridFunction.next_row_select_cell(GridLines, null, goto_column);
                                                }

                                            }
                                            errorSection = "error_step 9.3";
                                        }
                                        break;
                                    case Keys.Up:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            // If Up was pressed on the last row and RemoveTmpLine
                                            // returned true, the selection is put back on the last
                                            // row in goto_column. Otherwise it moves to the
                                            // previous row.
                                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1 && flyt_valgt_linje_op == true)
                                            {
                                                GridFunction.select_last_row(GridLines, null);
                                                GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells[goto_column]);
                                            }
                                            else
                                            {
                                                GridFunction.previous_row_select_cell(GridLines, null, goto_column);
                                            }
                                        }
                                        break;
                                    case Keys.Escape:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            // Escape on the last visible row calls RemoveTmpLine;
                                            // on any other row it only re-selects the active row.
                                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                            {
                                                RemoveTmpLine(false);
                                            }
                                            else
                                            {
                                                GridFunction.select_active_row(GridLines);
                                            }
                                        }
                                        break;
                                    case Keys.F3:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            errorSection = "error_step 9.1";

                                            errorSection = "error_step 9.2";

                                            // Same rule as Down: move on only from a saved line,
                                            // and add a new line when already on the last visible
                                            // row.
                                            if (bsLineItem.Id > 0)
                                            {
                                                //create new row in the last row
                                                if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                                {
                                                    System.Nullable<int> nInherit_Id = null;
                                                    InsertNewLine(nInherit_Id);
                                                }
                                                else
                                                {
                                                    GridFunction.next_row_select_cell(GridLines, null, goto_column);
                                                }

                                            }
                                            errorSection = "error_step 9.3";
                                        }
                                        break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Navigation failures are logged with a "move to line" label and
                                // without errorSection.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs gridFakLin_KeyDown (#move to line)", ex, get_error_detail(""));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The outer catch covers recalculation, validation and the message box, and
                    // logs the last errorSection reached.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs update_line (#FULL)", ex, get_error_detail(errorSection));
                }
            }
        }

        /// <summary>
        /// Opens the note editor with the active row's description. It returns the message produced
        /// by update_line when that is called, and otherwise an empty string (always empty for
        /// archived orders).
        /// </summary>
        private string note_dialog_popup()
        {
            string message = "";
            if (IsArchive == false)
            {
                NotatForm notatfrm = new NotatForm(fixed_texts.notatfrm_kobsfak);
                // Reads the description from the grid cell, not from bsLineItem, so the dialog
                // shows what the grid currently displays.
                notatfrm.tbNotat.Text = GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
                // Selecting zero characters at position 0 puts the caret at the start without
                // highlighting the loaded text.
                notatfrm.tbNotat.Select(0, 0);
                DialogResult res = notatfrm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    // The edited text is written to both bsLineItem and the grid cell so the two
                    // stay in step.
                    bsLineItem.Betegnelse = notatfrm.tbNotat.Text;
                    if (GridLines.ActiveRow != null)
                    {
                        GridLines.ActiveRow.Cells["Betegnelse"].Value = notatfrm.tbNotat.Text;
                    }
                    // For a note line, focus moves to the next cell when the external type field,
                    // its tab setting and the work order licence are all on. Otherwise update_line
                    // with Down commits the line and moves to, or creates, the next line.
                    if (bsLineItem.LinieType == 0) //Notetype
                    {
                        if (Parameters.creditor_settings.external_type_field &&
                        Parameters.creditor_settings.external_type_field_tab
                        && LicenseUtils.WorkOrder)
                        {
                            GridFunction.select_next_cell(this.GridLines, null);
                        }
                        else
                        {
                            //move to new line
                            update_line(System.Windows.Forms.Keys.Down, ref message, null, "note_dialog_popup");
                        }
                        
                    }
                    // Checked after the note branch, so it reads bsLineItem as it stands after any
                    // update_line call made above.
                    if (bsLineItem.LinieType != 0)
                    {
                        GridFunction.select_next_cell(this.GridLines, null);
                    }
                }
                else if (res == DialogResult.Cancel)
                {
                    if (bsLineItem.Id == 0 && String.IsNullOrEmpty(bsLineItem.VareNr))
                    {
                        //if new note, change to itemtype when notefield is empty and cancelbutton is pressed
                        this.GridLines.ActiveRow.Cells["LinieType"].Value = 1;
                        GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LinieType"]);
                    }
                }
                // The dialog is disposed on both OK and Cancel, after its text has been read.
                notatfrm.Dispose();
            }

            return message;
        }

        /// <summary>
        /// Recomputes header totals from the lines, copies them to the header, to the matching
        /// entry of PurchaseOrderList and to the total text boxes, and optionally saves. Pass
        /// SaveChanges false when the caller has already saved, as DeleteLineFunc does.
        /// </summary>
        private void UpdateHeaderTotals(bool SaveChanges = true)
        {
            int HeaderId = 0;
            int id = 0;
            int tmpId = IsArchive ? bsHeaderItemArchive.id : bsHeaderItem.id;
            // Converting the int to a string and back always succeeds, so id ends up equal to
            // tmpId.
            Int32.TryParse(tmpId.ToString(), out id);
            int Bilagsnr = 0;
            int tmpBilagsnr = IsArchive ? bsHeaderItemArchive.BilagsNr : bsHeaderItem.BilagsNr;
            Int32.TryParse(tmpBilagsnr.ToString(), out Bilagsnr);
            decimal Subtotal = 0.00M, SubTotalMoms = 0.00M, Ialt = 0.00M, Momspligtigt = 0.00M, KontantRabat = 0.00M;
            decimal BundRabatPct = 0.00M;
            // Unparseable or empty discount and rounding text leaves 0, because TryParse sets its
            // output to 0 on failure.
            Decimal.TryParse(this.tbBundRabatPct.Text, out BundRabatPct);
            decimal Round = 0.00M;
            Decimal.TryParse(this.tbRound.Text, out Round);
            int Header_id = 0;
            if (IsArchive)
            {
                Header_id = bsHeaderItemArchive.id;
                // For archived orders the method returns here, before totals are computed or the
                // text boxes and check_total run.
                return;
            }
            else
            {
                // CalcTotals_EF fills all five totals from bsHeaderItem, using the form's footer
                // discount percentage and rounding amount.
                PurchaseFunctions.CalcTotals_EF(bsHeaderItem, true, out Subtotal, out Momspligtigt, out SubTotalMoms, out KontantRabat, out Ialt, BundRabatPct, Round);
                Header_id = bsHeaderItem.id;
                PurchaseOrder_HeaderList headerUpdate = PurchaseOrderList.Where(w => w.id == Header_id).FirstOrDefault();
                // When the header is not in PurchaseOrderList, only bsHeaderItem is updated.
                if (headerUpdate != null)
                {
                    headerUpdate.Subtotal = Subtotal;
                    headerUpdate.Ialt = Ialt;
                    headerUpdate.Moms = SubTotalMoms;
                }
                bsHeaderItem.Subtotal = Subtotal;
                bsHeaderItem.KontantRabat = KontantRabat;
                bsHeaderItem.Ialt = Ialt;
                bsHeaderItem.Momspligtigt = Momspligtigt;
                bsHeaderItem.Moms = SubTotalMoms;
                if (SaveChanges)
                {
                    this.SavePurchaseOrderContext(false);
                }
            }
            // ToString("#,##0.00") already produces the text. Because the argument is then a
            // string, the F2 format is not applied to it. With en-US settings, 1234.5 shows as
            // 1,234.50.
            this.TbSubtotal.Text = string.Format("{0:F2}", (Subtotal.ToString("#,##0.00")));
            this.tbRabatblb.Text = string.Format("{0:F2}", (KontantRabat.ToString("#,##0.00")));
            this.tbTotal.Text = string.Format("{0:F2}", (Ialt.ToString("#,##0.00")));
            this.tbMomspligtigt.Text = string.Format("{0:F2}", (Momspligtigt.ToString("#,##0.00")));
            this.tbMoms.Text = string.Format("{0:F2}", (SubTotalMoms.ToString("#,##0.00")));
            // check_total runs after every box is refreshed, so it sees the new totals.
            this.check_total();
        }

        /// <summary>
        /// Recalculates the active line and shows its discount, VAT basis, VAT rate, VAT amount and
        /// total including VAT. Any error is logged and swallowed, which can leave the boxes partly
        /// updated.
        /// </summary>
        private void CalculateLine(cal_line_approach _approach)
        {
            try
            {
                if (IsArchive == false)
                {
                    if (bsLineItem != null)
                    {
                        // VAT is set on the line before the calculation so CalculateLine works
                        // with the line's current VAT rate.
                        PurchaseFunctions.SetLineVAT(OrderDetail, bsLineItem);
                        decimal lineRabatLbl = 0.00M;
                        // lineRabatLbl receives the discount amount through the ref parameter; it
                        // is not stored on bsLineItem.
                        PurchaseFunctions.CalculateLine(OrderDetail, bsLineItem, _approach, ref lineRabatLbl);

                        decimal LineMomsPligtigAmount = 0.00M;
                        // Going through Convert.ToString and TryParse turns a missing value into
                        // 0, since an empty string does not parse.
                        decimal.TryParse(Convert.ToString(bsLineItem.Ialt), out LineMomsPligtigAmount);
                        decimal LineVATpct = 0.00M;
                        decimal.TryParse(Convert.ToString(bsLineItem.MomsPct), out LineVATpct);
                        decimal LineVATAmount = 0.00M;
                        decimal.TryParse(Convert.ToString(bsLineItem.Moms), out LineVATAmount);
                        this.tbLinjeRabatBelob.Text = string.Format("{0:F2}", (lineRabatLbl.ToString("#,##0.00")));
                        this.tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", (LineMomsPligtigAmount.ToString("#,##0.00")));
                        this.tbLinjeMomsProcent.Text = string.Format("{0:F2}", (LineVATpct.ToString("#,##0.00")));
                        this.tbLinjeMomsBelob.Text = string.Format("{0:F2}", (LineVATAmount.ToString("#,##0.00")));
                        // The total including VAT is the VAT basis plus the VAT amount, for
                        // example 100.00 + 25.00 shows as 125.00.
                        this.tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", ((LineMomsPligtigAmount + LineVATAmount).ToString("#,##0.00")));
                    }
                }

            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs CalculateLine (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// After a Yes/No confirmation, deletes the active line from the context and the grid. It
        /// also removes the line's inventory transactions and, with the batch/serial licence, its
        /// batch and serial rows, then refreshes the header totals. xPos is a breadcrumb logged if
        /// anything fails.
        /// </summary>
        private void DeleteLineFunc()
        {
            if (IsArchive == false)
            {
                bool x = true;
                if (GridLines.ActiveRow != null)
                {
                    if (LandaroMessageBox.Show("Er du sikker?\nSlet linje : [ " + Convert.ToString(GridLines.ActiveRow.Cells["Varenr"].Value) + " : " + Convert.ToString(GridLines.ActiveRow.Cells["Betegnelse"].Value) + " ]",
                        "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string xPos = "0";
                        try
                        {
                            // The row index, Id, identification_id and item number are read from
                            // the grid before anything is deleted, because the row is removed
                            // later.
                            int saveAtRow = -1;
                            if (GridLines.ActiveRow != null)
                            {
                                saveAtRow = GridLines.ActiveRow.Index;
                            }

                            xPos = "0.1";
                            int Purch_TMP = 0;
                            Int32.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Id"].Value), out Purch_TMP);

                            xPos = "0.2";
                            long inventTransIdentif = 0;
                            Int64.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["identification_id"].Value), out inventTransIdentif);

                            xPos = "0.3";
                            string ItemNo = "";
                            ItemNo = Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value);

                            xPos = "1";
                            // For item types 4 and 5 the bundle component lines are removed first.
                            // If that reports false, nothing else is deleted and an error box is
                            // shown.
                            if (bsLineItem.Varetype == 4 || bsLineItem.Varetype == 5)
                            {
                                //delete bundle item lines
                                x = DBPurchFunc.SletSamleVareLinjerPurch_TMP(bsLineItem.Id, bsLineItem.VareNr);
                            }
                            xPos = "2";
                            if (x == true)
                            {
                                xPos = "3";
                                GridLines.Refresh();
                                xPos = "3.1";
                                // Looks the line up in the context by bsLineItem's Id. The save
                                // runs only when a matching entity exists.
                                var qDelLines = PurchaseOrderContext.PurchLine_TMP.Where(w => w.Id == bsLineItem.Id).FirstOrDefault();
                                xPos = "3.2";
                                if (qDelLines != null)
                                {
                                    PurchaseOrderContext.PurchLine_TMP.Remove(qDelLines);
                                    xPos = "3.3";
                                    this.SavePurchaseOrderContext(true);
                                }

                                xPos = "4";
                                // After the save this count asks the store again. Inventory
                                // cleanup and grid removal happen only when no line with that Id
                                // remains, so a failed delete leaves the grid row in place.
                                var ILinesForRemove = PurchaseOrderContext.PurchLine_TMP.Where(w => w.Id == bsLineItem.Id).Count();
                                if (ILinesForRemove == 0)
                                {
                                    xPos = "5";
                                    // Inventory and batch/serial cleanup runs only for lines
                                    // linked to a transaction identification (> 0). The connection
                                    // is disposed when the using block ends.
                                    if (inventTransIdentif > 0)
                                    {
                                        using (db_conn local_conn = new db_conn(this.Name))
                                        {
                                            this._dt_inven_transact = new System.Data.DataTable();
                                            //delete transactions for line
                                            this._dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(inventTransIdentif, local_conn.da);
                                            // Only the delete's side effect matters; the returned
                                            // table is cleared and disposed at once.
                                            this._dt_inven_transact.Clear();
                                            this._dt_inven_transact.Dispose();

                                            //recalculate inventsum for item
                                            InventoryFunctions.update_invensum_from_inven_transactions_one_product(ItemNo, local_conn.da);

                                            if (LicenseUtils.BatchSerie)
                                            {
                                                //delete batch
                                                System.Data.DataTable dt_batch = new System.Data.DataTable();
                                                // Batch and serial rows are keyed by the line's grid
                                                // Id, not by the transaction identification.
                                                dt_batch = db_batch_serie_func.delete_PurchLine_batch_TMP_id(Purch_TMP, local_conn.da);
                                                dt_batch.Clear();

                                                //delete serie
                                                System.Data.DataTable dt_serie = db_batch_serie_func.delete_PurchLine_serie_TMP_id(Purch_TMP, local_conn.da);
                                                dt_serie.Clear();
                                                dt_serie.Dispose();
                                            }
                                        }
                                    }
                                    xPos = "6";
                                    // No grid prompt is shown because the user has already
                                    // confirmed the delete.
                                    GridLines.ActiveRow.Delete(false);
                                    xPos = "7";
                                    // If rows remain, the row at the old index is re-selected. A
                                    // failure there is logged on its own so the totals below are
                                    // still updated.
                                    if (GridLines.Rows.Count > 0)
                                    {
                                        try
                                        {
                                            GridFunction.select_row_from_index(GridLines, saveAtRow);
                                        }
                                        catch (Exception ex)
                                        {
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs DeleteLineFunc (#ActivateRow)", ex, "");
                                        }
                                    }
                                    xPos = "8";
                                    // false skips saving, since the removal was already saved
                                    // above.
                                    this.UpdateHeaderTotals(false);
                                    xPos = "9";
                                }
                                xPos = "10";
                            }
                            else
                            {
                                // Shown when bundle component deletion reported failure.
                                LandaroMessageBox.Show("Linje med bilag: [ " + GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString() + " ] kunne ikke slettes!\nPrøv igen!",
                                    "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            xPos = "11";
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs DeleteLineFunc (#Delete)", ex, "ErrorStep: " + xPos);
                        }

                    }
                }
            }
        }

    }//end class
}//end namespace
