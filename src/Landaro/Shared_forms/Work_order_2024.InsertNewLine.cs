/*
 * Adds, cleans up and steps through the temporary order lines of the form's line grid, keeping the
 * Entity Framework context, the in-memory line list and the grid's binding source in step.
 * InsertNewLine first discards blank or unsaved lines through RemoveTmpLine. It then either
 * renumbers LinieNr to open a gap after a target line or appends after the highest number, creates
 * and registers the new entity, rebinds the grid, focuses a starting cell and recalculates the
 * header total. UpdateLine handles keys pressed in the grid. It validates the active cell, rolls
 * back tracked line changes on Escape and commits grid edits on Down, Up or F3. It then moves the
 * selection, calling InsertNewLine when Down or F3 is pressed on the last visible row. The shared
 * state is CurrentWo_TmpHeader, CurrentWo_TmpLines, CurrentWo_TmpLine, WorkOrdersContext and
 * bs_CurrentWo_Lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities;
using Landaro.Utilities.EF.Extensions;

using CRM = Landaro.Shared_forms.Service_and_Customer_relations.CRM;
using ACS = Landaro.DAL.Utility_helper.Acs_application;

using Landaro.Functions.Extensions;
using Infragistics.Documents.Excel;
using System.Drawing.Printing;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        // opdater linjer i grid
        private void InsertNewLine(int? insert_at_line_no = null)
        {
            // Progress marker raised as the method advances and written to the error log, so a
            // logged failure shows the last step reached; NewLineDefault receives it by ref and
            // can advance it further.
            decimal error_step = 0;
            // Only used in the error log; it is parsed from the header's CreatedFrom and stays 0
            // when that value is not an integer.
            int row_index = -1;
            try
            {
                // Without a loaded header nothing happens at all, not even the total recalculation
                // at the end.
                if (CurrentWo_TmpHeader != null)
                {
                    // Blank and unsaved lines are removed and the context saved before anything is
                    // created, so repeated inserts do not pile up empty lines; true forces the
                    // cleanup even when the context has no added entries.
                    RemoveTmpLine(true);
                    error_step = 1;
                    // This gate checks Grid_list, not GridLines; when it has no active row no line
                    // is built, but the header total is still recalculated below.
                    if (Grid_list.ActiveRow != null)
                    {
                        error_step = 1.1m;
                        int.TryParse(Convert.ToString(CurrentWo_TmpHeader.CreatedFrom), out row_index); error_step = 1.11m;
                        error_step = 1.2m;
                        error_step = 1.3m;
                        // The line-detail boxes are reset to a zero amount because they would
                        // otherwise still show the figures of the previously active line.
                        decimal discountAmount = 0;
                        tbAfgiftPrEnhed.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                        tbAfgiftPrLinje.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                        tbLinjeSubtotal.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                        error_step = 1.4m;
                        // The header's voucher number is kept on the form and handed to
                        // NewLineDefault for the new line.
                        BilagsNr = CurrentWo_TmpHeader.BilagsNr;
                        error_step = 2;
                        // row_nr is a running renumbering counter; insert_at becomes the new
                        // line's LinieNr and stays 0 when there are no lines to append after.
                        short row_nr = 0;
                        short insert_at = 0;
                        if (insert_at_line_no != null)
                        {
                            foreach (Landaro.Utilities.EF.OPGLIN_TMP tmp_line in CurrentWo_TmpLines.OrderBy(o => o.LinieNr))
                            {
                                if (insert_at_line_no == tmp_line.LinieNr)
                                {
                                    if (insert_at_line_no == 0)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        insert_at_line_no = row_nr;
                                        break;
                                    }
                                }
                                tmp_line.LinieNr = row_nr;
                                row_nr++;
                            }
                            // Second pass renumbers all lines consecutively but skips one number
                            // after the target. The target line keeps insert_at, and the
                            // post-increment plus the loop increment shift every later line up by
                            // one.
                            row_nr = 0;
                            insert_at = Convert.ToInt16(insert_at_line_no);
                            foreach (Landaro.Utilities.EF.OPGLIN_TMP tmp_line in CurrentWo_TmpLines.OrderBy(o => o.LinieNr))
                            {
                                if (insert_at != row_nr)
                                {
                                    tmp_line.LinieNr = row_nr;
                                }
                                else
                                {
                                    tmp_line.LinieNr = row_nr++;
                                }
                                row_nr++;
                            }
                            insert_at++;
                        }
                        else
                        {
                            // insert new line with LinieNr = highest LinieNr + 1
                            if (CurrentWo_TmpLines.Count() > 0)
                            {
                                // Appending takes the highest existing number plus one, e.g.
                                // highest 7 gives 8.
                                insert_at = Convert.ToInt16((from o in CurrentWo_TmpLines orderby o.LinieNr descending select o).FirstOrDefault().LinieNr + 1);
                            }
                        }
                        error_step = 3;

                        // The dimension stays an empty string when the combo box has no value.
                        string DimensionValue = "";
                        if (CbDimension.Value != null)
                        {
                            DimensionValue = CbDimension.Value.ToString();
                        }

                        // If the selected delivery date does not parse, selectedDate is
                        // DateTime.MinValue.
                        DateTime.TryParse(Convert.ToString(cbLevDato.Value), out DateTime selectedDate);
                        DateTime newLevDato;
                        if (GridLines.Rows.Count >= 1)
                        {
                            // With this setting, the new line copies the date of the last grid
                            // row, not the row at the insertion point. Year 2000 is this code's
                            // own marker for an empty or unparsable cell, and in that case the
                            // selected date is used instead.
                            if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over)
                            {
                                DateTime prevLevDato = new DateTime(2000, 01, 01);
                                if (!DateTime.TryParse(Convert.ToString(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LeveringsDato"].Value), out prevLevDato)) prevLevDato = new DateTime(2000, 01, 01);
                                if (prevLevDato.Year != 2000)
                                {
                                    newLevDato = prevLevDato.Date;
                                }
                                else
                                {
                                    newLevDato = selectedDate;
                                }
                            }
                            else
                            {
                                newLevDato = selectedDate;
                            }
                        }
                        else
                        {
                            newLevDato = selectedDate;
                        }

                        // Create() builds the entity through the context's DbSet, and
                        // NewLineDefault fills in an item-type line with the chosen number,
                        // voucher, header id, date and dimension.
                        Landaro.Utilities.EF.OPGLIN_TMP wo_line_new = WorkOrdersContext.OPGLIN_TMP.Create();
                        Functions.WoFunctions.NewLineDefault(wo_line_new, Landaro.Utilities.SalesLineTypes.Vare, insert_at, BilagsNr, CurrentWo_TmpHeader.Id, newLevDato, DimensionValue, ref error_step);

                        // The line becomes current, goes into the in-memory list and is attached
                        // as Added. It is not saved here, which is why RemoveTmpLine later treats
                        // it as a candidate while its Id is 0.
                        CurrentWo_TmpLine = wo_line_new;
                        CurrentWo_TmpLines.Add(wo_line_new);
                        WorkOrdersContext.OPGLIN_TMP.Add(wo_line_new);
                        error_step = 7;
                        // Both bindings are cleared first so the grid rebuilds its rows from a new
                        // list. Only lines of the active company are shown, and ToList hands the
                        // binding source a copy rather than CurrentWo_TmpLines itself.
                        GridLines.DataSource = null;
                        bs_CurrentWo_Lines.DataSource = null;
                        bs_CurrentWo_Lines.DataSource = CurrentWo_TmpLines.Where(wol => wol.Company == Landaro.Utilities.GlobalVar.ActiveId).ToList();
                        GridLines.SetDataBinding(bs_CurrentWo_Lines, "");
                        error_step = 8;
                        if (GridLines.Rows.Count > 0)
                        {
                            UltraGridRow new_active_row = null;
                            if (insert_at_line_no != null)
                            {
                                // With an insert target, the row at the target position plus one
                                // is activated, matching the gap opened for the new line;
                                // otherwise the last row, where an appended line appears.
                                new_active_row = GridLines.Rows[Convert.ToInt32(insert_at_line_no) + 1];
                            }
                            else
                            {
                                new_active_row = GridLines.Rows.Last();
                            }

                            new_active_row.Activate();
                            new_active_row.Selected = true;
                            if (new_active_row != null)
                            {
                                // The first focused cell follows the settings: delivery date, then
                                // line type, and otherwise the item number.
                                if (Landaro.Parameters.workorder_settings.linedate_field_tab)
                                {
                                    new_active_row.Cells["LeveringsDato"].Activate();
                                    new_active_row.Cells["LeveringsDato"].Selected = true;
                                }
                                else if (Landaro.Parameters.workorder_settings.linetype_field_tab)
                                {
                                    new_active_row.Cells["LinieType"].Activate();
                                    new_active_row.Cells["LinieType"].Selected = true;
                                }
                                else
                                {
                                    new_active_row.Cells["VareNr"].Activate();
                                    new_active_row.Cells["VareNr"].Selected = true;
                                }
                            }
                            // Edit mode is entered on that cell so the user can type straight into
                            // the new line.
                            GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        }
                        tbLinjeVareType.Text = "";
                        error_step = 9;
                    }
                    // Runs whenever a header exists, even when Grid_list had no active row and no
                    // line was added.
                    Calc_and_upd_header_total("InsertNewLine()", false);
                }
            }
            catch (Exception x)
            {
                // Failures are logged and swallowed, so the form stays open. The log name is the
                // current time with slashes, spaces and colons stripped, and the detail carries
                // error_step and row_index.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                             "Work_order_2024.cs Insert_new_line (#Full)",
                             x, Get_error_detail("error_step: " + error_step + Environment.NewLine + row_index));
            }
        }

        // slet tidligere tmp linjer (*)
        private bool RemoveTmpLine(bool DoNotCheckAddedCount = false)
        {

            // True only when at least one line was removed in this call.
            bool delete_ok = false;
            string error_step = "0";
            // Index of the active row, or of the last row when none is active (−1 on an empty
            // grid); it is used only in the error log.
            int actlines = 0;
            if (GridLines.ActiveRow != null)
            {
                actlines = GridLines.ActiveRow.Index;
            }
            else
            {
                actlines = GridLines.Rows.Count - 1;
            }
            try
            {
                error_step = "2";
                if (CurrentWo_TmpHeader != null)
                {
                    error_step = "3";
                    // Entries in the Added state of any entity type; only their count is used, to
                    // decide whether cleanup is needed.
                    List<System.Data.Entity.Infrastructure.DbEntityEntry>
                    AddedEntries = WorkOrdersContext.ChangeTracker.Entries()
                    .Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Added).ToList();
                    List<System.Data.Entity.Infrastructure.DbEntityEntry>
                    ModifiedEntries = WorkOrdersContext.ChangeTracker.Entries()
                        .Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Modified).ToList();

                    error_step = "4";
                    // Unless forced, cleanup runs only when the context holds at least one pending
                    // insert.
                    if (DoNotCheckAddedCount == true || AddedEntries.Count > 0)
                    {
                        error_step = "5";
                        // Lines to drop are those with Id still 0 and LinieType 1 lines with
                        // neither item number nor description. ToList takes a copy because the
                        // loop removes from CurrentWo_TmpLines, and removing from a collection
                        // being enumerated would throw.
                        List<Landaro.Utilities.EF.OPGLIN_TMP> cleanTmpLines =
                                                    CurrentWo_TmpLines.Where(
                                                    x => x.Id == 0
                                                    || (x.LinieType == 1 && string.IsNullOrEmpty(x.VareNr) && string.IsNullOrEmpty(x.Betegnelse))
                                                    ).ToList();

                        error_step = "6";
                        foreach (Landaro.Utilities.EF.OPGLIN_TMP tmp in cleanTmpLines)
                        {
                            // Each line is removed in three places: from the context, where an
                            // Added entity is simply detached, from the in-memory list, and from
                            // the binding source so the grid row disappears.
                            WorkOrdersContext.OPGLIN_TMP.Remove(tmp);
                            CurrentWo_TmpLines.Remove(tmp);
                            bs_CurrentWo_Lines.Remove(tmp);
                            delete_ok = true;
                        }
                        error_step = "7";
                        // Saving happens every time this branch runs, even when the list of lines
                        // to drop was empty.
                        SaveWorkOrderContext();
                        error_step = "8";
                    }
                    error_step = "9";
                }

            }
            catch (NullReferenceException)
            {
            }
            catch (Exception x)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                             "Work_order_2024.cs Remove_tmp_line (#Remove_tmp_line)",
                             x, Get_error_detail("") + Environment.NewLine + "row_index: " + actlines + Environment.NewLine + "errorstep: " + error_step);
            }

            // A NullReferenceException is swallowed without logging, so the result then reflects
            // only the removals done before it.
            return delete_ok;
        }

        // opdater/ gem linje (og evt. nye linjer)
        void UpdateLine(Keys KeyCode, ref string message, string goto_column)
        {
            // Funktion til at opdatre grid og gemme ændringerne, samt hoppe ned, op eller til næste celle i grid

            string error_step = "error_step 1";
            try
            {
                // Without an active grid row the key is ignored.
                if (GridLines.ActiveRow != null)
                {
                    error_step = "error_step 2";
                    if (string.IsNullOrEmpty(goto_column) && GridLines.ActiveCell != null)
                    {
                        // When no target column is given, navigation keeps the column of the cell
                        // being left.
                        goto_column = GridLines.ActiveCell.Column.Key;
                    }
                    error_step = "error_step 3";

                    // valider cellen her
                    if (KeyCode != Keys.Escape && ValidateDataCellInGrid(GridLines.ActiveCell, ref message) == false)
                    {
                        // Escape skips validation. When validation fails, nothing is committed and
                        // the cursor does not move; the message comes back to the caller through
                        // the ref parameter as well.
                        error_step = "error_step 4";
                        if (string.IsNullOrEmpty(message) == false)
                        {
                            // An empty validation message fails silently, with no box shown.
                            LandaroMessageBox.Show(message + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        error_step = "error_step 5";
                    }
                    else
                    {
                        error_step = "error_step 6";
                        bool test_add_POSREceiptLines = false;
                        // Up pressed on the last row first removes blank temporary lines (only if
                        // the context has pending inserts) and reselects the last row; whether
                        // anything was removed steers the Up navigation further down.
                        if (Convert.ToInt32(GridLines.DisplayLayout.ActiveRow.VisibleIndex) == ((UltraGridRow)GridLines.DisplayLayout.Rows.Last()).Index && KeyCode == Keys.Up)
                        {
                            test_add_POSREceiptLines = RemoveTmpLine(false);
                            GridFunction.select_last_row(GridLines, null);
                        }
                        error_step = "error_step 7";
                        try
                        {
                            switch (KeyCode)
                            {
                                // Escape rolls back tracked line changes, but only when the
                                // context holds some entry that is not Unchanged.
                                case Keys.Escape:
                                    if (GridLines.ActiveRow != null)
                                    {
                                        List<System.Data.Entity.Infrastructure.DbEntityEntry>
                                            DeletedEntries = WorkOrdersContext.ChangeTracker.Entries()
                                            .Where(x => x.State != System.Data.Entity.EntityState.Unchanged).ToList();
                                        List<System.Data.Entity.Infrastructure.DbEntityEntry>
                                            AddedEntries = WorkOrdersContext.ChangeTracker.Entries().ToList();

                                        if (DeletedEntries.Count() > 0)
                                        {
                                            foreach (System.Data.Entity.Infrastructure.DbEntityEntry entry in WorkOrdersContext.ChangeTracker.Entries())
                                            {
                                                // Matching on the type name with Contains also
                                                // catches proxy subclasses, whose names extend the
                                                // entity name, such as those produced by
                                                // DbSet.Create().
                                                if (entry.Entity.GetType().Name.Contains("OPGLIN_TMP"))
                                                {
                                                    switch (entry.State)
                                                    {
                                                        // Modified and deleted lines are set back to
                                                        // Unchanged, and added lines are detached so they
                                                        // are never inserted.
                                                        case System.Data.Entity.EntityState.Modified:  // <-- Reject this modification
                                                            entry.State = System.Data.Entity.EntityState.Unchanged;
                                                            break;
                                                        case System.Data.Entity.EntityState.Deleted:   // <-- Reject the deletion
                                                            entry.State = System.Data.Entity.EntityState.Unchanged;
                                                            break;
                                                        case System.Data.Entity.EntityState.Added:     // <-- Reject the insert by removing it.
                                                            entry.State = System.Data.Entity.EntityState.Detached;
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        // An add-row or an unsaved current line is deleted without
                                        // a confirmation prompt, and the context is saved
                                        // afterwards.
                                        if (GridLines.ActiveRow.IsAddRow || CurrentWo_TmpLine.Id == 0)
                                        {
                                            int act_row_index = GridLines.ActiveRow.VisibleIndex;
                                            GridLines.ActiveRow.Delete(false);
                                        }
                                        SaveWorkOrderContext();
                                    }
                                    break;
                                default:
                                    break;
                            };

                            // The grid data is committed with AfterCellUpdate unhooked and
                            // painting suspended, so the commit does not trigger that handler's
                            // work.
                            if ((KeyCode == Keys.Down || KeyCode == Keys.Up || KeyCode == Keys.F3) && GridLines.ActiveRow != null)
                            {
                                // A new delegate for the same method and target compares equal, so
                                // this removes the existing subscription. The finally block
                                // re-attaches it and resumes painting even if UpdateData throws,
                                // and any such exception is discarded.
                                GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
                                GridLines.BeginUpdate();
                                try
                                {
                                    GridLines.UpdateData();
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                                    GridLines.EndUpdate();
                                }
                            }
                        }
                        catch (Exception x)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                         "Work_order_2024.cs update_line (#)",
                                         x, Get_error_detail(""));
                        }
                        error_step = "error_step 8";
                        // move to line
                        try
                        {
                            switch (KeyCode)
                            {
                                // Down and F3 behave the same: on the last visible row a new line
                                // is appended through InsertNewLine, which repeats the cleanup
                                // itself; on any other row the cursor moves down in the same
                                // column.
                                case Keys.Down:  // down
                                    if (GridLines.ActiveRow != null)
                                    {
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            RemoveTmpLine(true);
                                            InsertNewLine(null);
                                        }
                                        else
                                        {
                                            GridFunction.next_row_select_cell(GridLines, null, goto_column, false);
                                        }
                                    }
                                    break;
                                case Keys.F3:  // down
                                    if (GridLines.ActiveRow != null)
                                    {
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            RemoveTmpLine(true);
                                            InsertNewLine(null);
                                        }
                                        else
                                        {
                                            GridFunction.next_row_select_cell(GridLines, null, goto_column, false);
                                        }
                                    }
                                    break;
                                // Escape on a row other than the last reselects the active row; on
                                // the last row it removes blank temporary lines only if the
                                // context still has pending inserts.
                                case Keys.Escape:
                                    if (GridLines.ActiveRow != null)
                                    {

                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex != GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            GridFunction.select_active_row(GridLines, null);
                                        }
                                        else
                                        {
                                            RemoveTmpLine(false);
                                        }
                                    }
                                    break;
                                case Keys.Up:  // up
                                    if (GridLines.ActiveRow != null)
                                    {
                                        // After the earlier removal on Up, the last row is a
                                        // different, remaining line, so it is reselected and
                                        // focused in the target column; otherwise the cursor moves
                                        // up one row.
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1 && test_add_POSREceiptLines)
                                        {
                                            GridFunction.select_last_row(GridLines, null);
                                            GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells[goto_column], false);
                                        }
                                        else
                                        {
                                            GridFunction.previous_row_select_cell(GridLines, null, goto_column, false);
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            };
                        }
                        catch (Exception x)
                        {
                            // Errors while moving are logged under a separate label and swallowed,
                            // so a failed move does not undo the commit above.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                         "Work_order_2024.cs gridFakLin_KeyDown (#move to line)",
                                         x, Get_error_detail(""));
                        }
                        error_step = "error_step 9";
                    }
                }
            }
            catch (Exception x)
            {
                // Any other failure is logged with the last error_step reached and is not
                // rethrown.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                             "Work_order_2024.cs update_line (#FULL)",
                             x, Get_error_detail(error_step));
            }
        }
    }
}
