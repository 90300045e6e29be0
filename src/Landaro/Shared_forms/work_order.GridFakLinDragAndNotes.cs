/*
 * Handles drag-to-reorder, right-click selection and cell activation on the line grid, the notes
 * grid bound to a text-archive table, and pick-list printing for the active work order. Dropping
 * rows in grid_lines moves them, renumbers every row's "LinieNr" from its grid position, writes
 * each row back and then accepts changes. load_notes builds a new data set, table and binding
 * source and binds grid_notes, which grid_notes_InitializeLayout then shapes; activating the add
 * row fills defaults through add_empty_row, and each committed row is saved in
 * grid_notes_AfterRowUpdate. Print_wo_order_pluk_list reads options from a dialog into
 * GlobalVar.PrintOutputTo and GlobalVar.PrintCopies, then prints for the voucher number of
 * grid_list's active row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        /// <summary>
        /// The drag effect is always Move; when the pointer is within 20 pixels of the top or
        /// bottom edge of the sender grid, grid_lines scrolls one line so rows out of view can be
        /// reached. Example: on a 300-pixel-high grid, a client Y of 15 scrolls up and a client Y
        /// of 285 scrolls down.
        /// </summary>
        private void gridFakLin_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            UltraGrid ultraGrid = sender as UltraGrid;
            // DragEventArgs gives screen coordinates, so they are converted to client coordinates
            // before being compared with the control's own height.
            Point point = ((Control)ultraGrid).PointToClient(new Point(e.X, e.Y));
            if (point.Y < 20)
            {
                ((UltraGridBase)grid_lines).ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            }
            else if (point.Y > ((Control)ultraGrid).Height - 20)
            {
                ((UltraGridBase)grid_lines).ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
            }
        }

        /// <summary>
        /// Moves each dragged row to the position of the row under the drop point, then renumbers
        /// and saves all rows.
        /// </summary>
        private void gridFakLin_DragDrop(object sender, DragEventArgs e)
        {
            // Passing true to GetContext also searches the hit element's ancestors, so a drop on a
            // cell still yields its row; a drop outside any row gives null and nothing moves.
            UltraGridRow targetRow = ((UltraGridBase)grid_lines).DisplayLayout.UIElement
                .ElementFromPoint(((Control)grid_lines).PointToClient(new Point(e.X, e.Y))).GetContext(
                    typeof(UltraGridRow), true) as UltraGridRow;
            if ((object)targetRow != null)
            {
                // The target index is read once, so every dragged row is moved to that same index
                // in turn.
                int index = targetRow.Index;
                foreach (UltraGridRow item in
                    (SelectedRowsCollection)
                    e.Data.GetData(typeof(SelectedRowsCollection)))
                {
                    RowMoved = true;
                    ((UltraGridBase)grid_lines).Rows.Move(item, index);
                    // After each move, every grid row's current index becomes its LinieNr. The
                    // DataRow is found in the table by reference, so the number lands on the right
                    // record even when table order differs from grid order. Example: moving the
                    // row at index 3 to index 0 gives it LinieNr 0 and shifts the former rows 0 to
                    // 2 to numbers 1 to 3.
                    foreach (UltraGridRow value in ((UltraGridBase)grid_lines).Rows)
                    {
                        DataRow row = (value.ListObject as DataRowView).Row;
                        int num = ds_lines.Tables[lines_tbl_name].Rows.IndexOf(row);
                        ds_lines.Tables[lines_tbl_name].Rows[num]["LinieNr"] = value.Index;
                        // Each row is written back on its own, keyed on the "Id" column.
                        DbFunctionsAll.DoUpdate(ds_lines.Tables[lines_tbl_name], num, 1,
                            true, "Id");
                    }

                    // After the per-row updates, AcceptChanges marks all rows unchanged, so these
                    // renumbering edits no longer appear as pending changes.
                    ds_lines.Tables[lines_tbl_name].AcceptChanges();
                    ((Control)grid_lines).Refresh();
                }
            }
        }

        /// <summary>
        /// Stores the active cell's value, text and column key in the form fields only when the
        /// value is non-null, so a null cell leaves the previous cell's values in place.
        /// </summary>
        private void gridFakLin_AfterCellActivate(object sender, EventArgs e)
        {
            if ((object)((UltraGridBase)grid_lines).ActiveRow != null)
            {
                if ((object)grid_lines.ActiveCell.Value != null)
                {
                    current_cell_value = grid_lines.ActiveCell.Value.ToString();
                    current_cell_text = grid_lines.ActiveCell.Text.ToString();
                    current_cell_key = ((KeyedSubObjectBase)grid_lines.ActiveCell.Column).Key.ToString();
                }

                // On a line whose type shows "Tekst", activating the "Betegnelse" column opens the
                // long-text dialog.
                if (((UltraGridBase)grid_lines).ActiveRow.Cells["LinieType"].Text == "Tekst" &&
                    ((KeyedSubObjectBase)grid_lines.ActiveCell.Column).Key == "Betegnelse")
                {
                    longtext_dialog_popup();
                }
            }
        }

        private void gridFakLin_Leave(object sender, EventArgs e)
        {
            remove_tmp_row();
        }

        /// <summary>
        /// A right-click selects the data row under the pointer and also activates it unless its
        /// activation is Disabled, in which case it is only selected.
        /// </summary>
        private void gridFakLin_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow clickedRow = ((UltraGridBase)grid_lines).DisplayLayout.UIElement
                    .ElementFromPoint(e.Location).GetContext(typeof(UltraGridRow)) as UltraGridRow;
                // Clicks that land outside a row, or on a row that is not a data row, are ignored.
                if (clickedRow != null && clickedRow.IsDataRow)
                {
                    ((GridItemBase)clickedRow).Selected = true;
                    if (clickedRow.Activation != Activation.Disabled)
                    {
                        ((GridItemBase)clickedRow).Activated = true;
                    }
                }
            }
        }

        /// <summary>
        /// Hides every column of the first band, then shows only c_date, text and longtext with
        /// their captions, widths and left alignment; num gives them visible positions 1, 2 and 3.
        /// </summary>
        private void grid_notes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int num = 0;
            UltraGridBand ultraGridBand = ((UltraGridBase)grid_notes).DisplayLayout.Bands[0];
            for (int i = 0; i <= ((DisposableObjectCollectionBase)ultraGridBand.Columns).Count - 1; i++)
            {
                ultraGridBand.Columns[i].Hidden = true;
                // GridFilter.@default is overwritten on each pass, so after the loop it holds the
                // band's last column.
                GridFilter.@default = ultraGridBand.Columns[i];
            }

            num++;
            ((HeaderBase)ultraGridBand.Columns["c_date"].Header).Caption = "Dato";
            ultraGridBand.Columns["c_date"].Width = 100;
            ((HeaderBase)ultraGridBand.Columns["c_date"].Header).VisiblePosition = num;
            ultraGridBand.Columns["c_date"].Hidden = false;
            ultraGridBand.Columns["c_date"].CellAppearance.TextHAlign = HAlign.Left;
            num++;
            ((HeaderBase)ultraGridBand.Columns["text"].Header).Caption = "Title";
            ultraGridBand.Columns["text"].Width = 200;
            ((HeaderBase)ultraGridBand.Columns["text"].Header).VisiblePosition = num;
            ultraGridBand.Columns["text"].Hidden = false;
            ultraGridBand.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
            num++;
            ((HeaderBase)ultraGridBand.Columns["longtext"].Header).Caption = "Tekst";
            ultraGridBand.Columns["longtext"].Width = 350;
            ((HeaderBase)ultraGridBand.Columns["longtext"].Header).VisiblePosition = num;
            ultraGridBand.Columns["longtext"].Hidden = false;
            ultraGridBand.Columns["longtext"].CellAppearance.TextHAlign = HAlign.Left;
        }

        private void grid_notes_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Saves the notes table "TextArchiv" through its binding source after every committed
            // row edit, keyed on "id".
            DbFunctionsAll.DoInsertUpdateCancel("save", _bsnotes, _dsnotes, "TextArchiv", 1,
                true, "id");
        }

        private void grid_notes_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // The add row in any of its three states triggers filling default values into the
            // binding source's current row.
            if (e.Row.IsAddRow || e.Row.IsTemplateAddRow || e.Row.IsUnmodifiedTemplateAddRow)
            {
                add_empty_row();
            }
        }

        private void grid_notes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.N)
            {
                // The Ctrl+N key press is suppressed even when the active cell is not in longtext
                // and no dialog opens.
                e.SuppressKeyPress = true;
                if ((object)grid_notes.ActiveCell != null &&
                    ((KeyedSubObjectBase)grid_notes.ActiveCell.Column).Key == "longtext")
                {
                    note_dialog_popup();
                }
            }
            else if (e.KeyCode == Keys.Delete && (object)((UltraGridBase)grid_list).ActiveRow != null &&
                     ((UltraGridBase)grid_list).ActiveRow.Index != -1)
            {
                // Marking the Delete key handled stops the grid from processing it further while
                // grid_list's active row has an index other than -1.
                e.Handled = true;
            }
        }

        private void grid_notes_AfterRowActivate(object sender, EventArgs e)
        {
            // A null title or long text contributes an empty string, so the box always shows both
            // parts separated by a newline.
            UltraGridRow row = ((UltraGridBase)grid_notes).ActiveRow;
            ((TextEditorControlBase)tbx_full_text).Value = row.Cells["text"].Value?.ToString() + Environment.NewLine +
                                                           row.Cells["longtext"].Value?.ToString();
        }

        /// <summary>
        /// Fills defaults into the binding source's current row, tying the new note to this form's
        /// module and to the voucher number; exceptions are logged, not rethrown.
        /// </summary>
        private void add_empty_row()
        {
            try
            {
                if (_bsnotes.Current != null)
                {
                    int result = 0;
                    // wo_head_id becomes grid_list's active-row "id", or 0 when that cell is null
                    // or not an integer.
                    if ((object)((UltraGridBase)grid_list).ActiveRow.Cells["id"].Value != null)
                    {
                        int.TryParse(((UltraGridBase)grid_list).ActiveRow.Cells["id"].Value.ToString(), out result);
                    }

                    DataRow row = ((DataRowView)_bsnotes.Current).Row;
                    row["Company"] = GlobalVar.ActiveId;
                    row["modul"] = "Arbejdsordre";
                    row["form"] = "Arbejdsordre";
                    row["text"] = "";
                    row["shortcut"] = "";
                    // relation takes the voucher number in tbBilagsNr, the same value load_notes
                    // filters on.
                    row["relation"] = ((TextEditorControlBase)tbBilagsNr).Value;
                    row["category"] = 0;
                    row["longtext"] = "";
                    row["c_date"] = DateTime.Now;
                    row["c_by"] = GlobalVar._CurrentUserId;
                    row["m_date"] = DateTime.Now;
                    row["m_by"] = GlobalVar._CurrentUserId;
                    row["wo_head_id"] = result;
                }
            }
            catch (Exception ex)
            {
                // The log name is a timestamp with slashes and spaces turned into underscores and
                // colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order.cs add_empty_row (#FULL)", ex, "_bsnotes.Current: " + _bsnotes.Current?.ToString() + Environment.NewLine);
            }
        }

        /// <summary>
        /// Creates a new data set, binding source and table on each call, clears the grid's
        /// DataBindings, and reloads only when tbBilagsNr has a value. Notes are fetched for that
        /// voucher, newest first.
        /// </summary>
        private void load_notes(SqlDataAdapter da)
        {
            _dsnotes = new DataSet();
            _bsnotes = new BindingSource();
            _dtnotes = new DataTable();
            if (_dsnotes.Tables.Contains("TextArchiv"))
            {
                _dsnotes.Tables.Remove("TextArchiv");
                _dsnotes.Tables.Clear();
            }

            if (_bsnotes.Contains("TextArchiv"))
            {
                _bsnotes.Remove("TextArchiv");
            }

            ((Control)grid_notes).DataBindings.Clear();
            if ((object)((TextEditorControlBase)tbBilagsNr).Value != null)
            {
                _dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Arbejdsordre", "Arbejdsordre",
                    ((TextEditorControlBase)tbBilagsNr).Value.ToString(), "c_date DESC", da);
                _dsnotes.Tables.Add(_dtnotes);
                // AcceptChanges makes the loaded rows start unchanged, so only later edits count
                // as changes.
                _dsnotes.AcceptChanges();
                _bsnotes.DataSource = _dsnotes;
                // The binding source points at the table named TextArchiv, the same name the save
                // in grid_notes_AfterRowUpdate uses.
                _bsnotes.DataMember = "TextArchiv";
                ((UltraGridBase)grid_notes).SetDataBinding(_bsnotes, "");
                ((Control)grid_notes).Refresh();
            }
        }

        /// <summary>
        /// Edits the active note's long text in a modal NotatForm; on OK the text is written back
        /// to the cell and UpdateData commits it to the bound source. The dialog is disposed either
        /// way.
        /// </summary>
        private string note_dialog_popup()
        {
            string result = "";
            NotatForm notatForm = new NotatForm();
            ((Control)notatForm.tbNotat).Text = ((UltraGridBase)grid_notes).ActiveRow.Cells["longtext"].Value.ToString();
            ((TextEditorControlBase)notatForm.tbNotat).Select(0, 0);
            if (((Form)notatForm).ShowDialog() == DialogResult.OK)
            {
                ((UltraGridBase)grid_notes).ActiveRow.Cells["longtext"].Value = ((Control)notatForm.tbNotat).Text;
                ((UltraGridBase)grid_notes).UpdateData();
            }

            ((Component)notatForm).Dispose();
            return result;
        }

        private bool print_wo_order_pluk_list_old()
        {
            return false;
        }

        /// <summary>
        /// Returns true when nothing is printed because the dialog was cancelled, or when the pick
        /// list prints successfully; it returns false with no active row in grid_list.
        /// </summary>
        private bool Print_wo_order_pluk_list()
        {
            bool result = false;
            if ((object)((UltraGridBase)grid_list).ActiveRow != null)
            {
                string currentCountryCode = "dk";
                // Report settings are read for "AO_plukliste" with country code "dk", which is
                // also passed to the print call.
                ReportDetailData reportDetail = ReportDetail.GetReportDetail(null, "AO_plukliste", 0, null, 0,
                    currentCountryCode);
                int numberOfLevels = 3;
                bool detailList = false;
                bool pickList = false;
                PromptPrint_picklist promptPrint_picklist_dialog = new PromptPrint_picklist(false);
                promptPrint_picklist_dialog.tbNumberOfCopies.Value = reportDetail.NumCopies;
                // Without ProductStatisticsGroups the dialog is fixed at one level, the detail
                // list only, and those choices cannot be changed.
                if (!LicenseUtils.ProductStatisticsGroups)
                {
                    promptPrint_picklist_dialog.TbxNumbersOfLevels.Value = 1;
                    promptPrint_picklist_dialog.CbxDetailList.CheckState = CheckState.Checked;
                    promptPrint_picklist_dialog.CbxPickList.CheckState = CheckState.Unchecked;
                    promptPrint_picklist_dialog.TbxNumbersOfLevels.Enabled = false;
                    promptPrint_picklist_dialog.CbxPickList.Enabled = false;
                }

                // There are three outcomes. OK takes the dialog values. Cancel sets output -1,
                // which skips printing. Any other result uses output 0, one copy, three levels and
                // both lists.
                DialogResult dialogResult = promptPrint_picklist_dialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = promptPrint_picklist_dialog.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)promptPrint_picklist_dialog.tbNumberOfCopies.Value;
                    int.TryParse(Convert.ToString(promptPrint_picklist_dialog.TbxNumbersOfLevels.Value), out numberOfLevels);
                    detailList = promptPrint_picklist_dialog.CbxDetailList.Checked;
                    pickList = promptPrint_picklist_dialog.CbxPickList.Checked;
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                    numberOfLevels = 3;
                    detailList = false;
                    pickList = false;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                    numberOfLevels = 3;
                    detailList = true;
                    pickList = true;
                }

                ((Component)(object)promptPrint_picklist_dialog).Dispose();
                // Only an output index below 2 reaches the print call, and result becomes true
                // only when that call reports success; an index of 2 or more leaves it false.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    // A BilagsNr that does not parse as an integer gives voucher number 0.
                    int.TryParse(((UltraGridBase)grid_list).ActiveRow.Cells["BilagsNr"].Value.ToString(), out var voucherNo);
                    ((UltraGridBase)grid_list).ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    new DBReports();
                    new DataTable();
                    try
                    {
                        ReportsWorkOrder reportsWorkOrder = new ReportsWorkOrder(reportDetail);
                        if (GlobalVar.PrintOutputTo < 2 &&
                            reportsWorkOrder.print_work_order_pick_list(reportDetail, voucherNo,
                                GlobalVar.PrintCopies, currentCountryCode, "Plukliste", true,
                                numberOfLevels, detailList, pickList, is_archive))
                        {
                            result = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        result = false;
                        // A print exception shows its stack trace in a message box and returns
                        // false.
                        LandaroMessageBox.Show("Fejl i arbejdsordre plukliste udskrivning [ Fejl: " + ex.StackTrace + " ]");
                    }
                }
                else
                {
                    // A cancelled dialog counts as success.
                    result = true;
                }
            }

            return result;
        }
    }
}
