/*
 * Deletes, commits and navigates lines of a journal grid bound through _bsKladdeLinjer to the
 * "KasseKladde" table of _dsKasseKladde, and works out the defaults for the next new line. SaveRow
 * normalises the edited cell by its column key, passes the row to line_update, validates the cell,
 * and on F3, Up or Down commits the row with cancel_update_addrow("Update") and validate_row_data
 * before it moves focus. add_empty_row fills the bound current row from the last_row_* fields and
 * in_balance, which set_last_row_values derives from the last real grid row and the balance text
 * box. DeleteKey_Pressed removes the bound row from the dataset, then clears the line's marked
 * entries in _dtUdligningerThisLine and its stored documents, then activates a neighbouring row.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Functions;
using Landaro.Parameters;

namespace NorraRix
{
    public partial class JournalEntry2023 : Form
    {
        #region delete_row
        /// <summary>
        /// Acts only when the grid has an active row with a real index and the binding source has a
        /// current item. After the user confirms, it deletes through DbFunctionsAll.DoDelete, and
        /// only a result of 1 starts the cleanup of marks, documents and focus; any other result
        /// shows an error and leaves the row in place.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            // Delete posting lines
            if ((grid.ActiveRow != null) &&
                (grid.ActiveRow.Index != -1) &&
                (_bsKladdeLinjer.Current != null) )
            {
                // Runs before the bound row and its table index are read, so both describe the
                // rows as they are after it.
                remove_tmp_row();
                // get row object underlying binding
                DataRow row = ((DataRowView)_bsKladdeLinjer.Current).Row;
                // get datasource row index
                int indexToDelete = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(row);

                // Saved before the delete so that the row sliding into this slot can be activated
                // afterwards.
                int after_delete_position = grid.ActiveRow.ListIndex;

                DialogResult dr = DialogResult.No;

                // The warning about removed marks is shown only when this line has rows in
                // _dtUdligningerThisLine, the same condition that later triggers their deletion.
                if (_dtUdligningerThisLine.Rows.Count > 0)
                {
                    dr = LandaroMessageBox.Show("Er du sikker?\nSlet denne linje med bilag nummer: [ " + grid.ActiveRow.Cells["BilagsNr"].Value.ToString() +
                        " ]" + "\n\n" + "BEMÆRK:" + "\n" + "Afmærkede udligningslinjer, fjernes markering!"
                        , "Slet linje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    dr = LandaroMessageBox.Show("Er du sikker?\nSlet denne linje med bilag nummer: [ " + grid.ActiveRow.Cells["BilagsNr"].Value.ToString() +
                        " ]"
                        , "Slet linje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }


                if (dr == DialogResult.Yes)
                {
                    string unique_guid = "";
                    // Read before the row is deleted, because the cell is gone afterwards and the
                    // GUID is the key used to find the line's documents.
                    if (Use_Documents) unique_guid = Convert.ToString(grid.ActiveRow.Cells["unique_guid_line"].Value);
                    // Delete from grid => database/dataset
                    int binding_position = _bsKladdeLinjer.Position;
                    // Uses the index in the DataTable's Rows, not the grid position; the two can
                    // differ when the bound view is sorted.
                    int result_delete = DbFunctionsAll.DoDelete(_dsKasseKladde.Tables["KasseKladde"], indexToDelete, "id");
                    if (result_delete == 1)
                    {
                        _dsKasseKladde.AcceptChanges();
                        // false stops the grid from showing its own delete prompt, since the user
                        // has already confirmed; the AcceptChanges calls around it commit the
                        // dataset so the removal is not left as a pending change.
                        grid.ActiveRow.Delete(false);
                        _dsKasseKladde.AcceptChanges();

                        // delete markeret udligning
                        try
                        {
                            if (_dtUdligningerThisLine.Rows.Count > 0)
                            {
                                using (db_conn _db = new db_conn(this.Name))
                                {
                                    // The ids of the first row in _dtUdligningerThisLine identify
                                    // the marks to delete; the local table is cleared only when
                                    // the database call returns true.
                                    if (db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(_dtUdligningerThisLine.Rows[0]["KasseKladdeId"].ToString()),
                                        long.Parse(_dtUdligningerThisLine.Rows[0]["KasseKladdeLineId"].ToString()), _db.da, _db.cn)) _dtUdligningerThisLine.Rows.Clear();
                                }
                                // The line note is cleared even when the database call returned
                                // false.
                                lbl_line_note.Text = "";
                            }
                        }
                        catch (Exception exc)
                        {
                            // A failure here is logged under a timestamp name, and the document
                            // cleanup and reactivation below still run.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry2023.cs DeleteKey_Pressed (#DeleteUdligning)", exc, "");
                        }

                        // delete documents
                        try
                        {
                            if (Use_Documents)
                            {
                                using (db_conn _db = new db_conn(this.Name))
                                {
                                    bool exist = false;
                                    int count_ = 0;
                                    // Documents are looked up by the line's GUID and only fetched
                                    // and deleted when at least one exists; any failure in this
                                    // block is swallowed without logging.
                                    exist = db_documents_func.document_exist(unique_guid, 0, 9, unique_guid, _db.da, ref count_);

                                    if (exist)
                                    {
                                        // get documents in unpacked state
                                        DataTable dt_documents = db_documents_func.get_documents(unique_guid, 0, 9, unique_guid, _db.da);

                                        for (int i = 0; i <= dt_documents.Rows.Count - 1; i++)
                                        {
                                            // remove document
                                            int result_delete_document = DbFunctionsAll.DoDelete(dt_documents, i, "DocumentId");
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                        
                        // Activate row after delete row
                        try
                        {
                            // Chooses the row to activate after the delete. Example: the deleted
                            // row was at position 3 and 3 rows remain, so position 3 no longer
                            // exists and row 2, the new last row, is chosen; with 5 rows remaining
                            // the row now at position 3, the one that followed, is chosen.
                            if (grid.Rows.Count > 0)
                            {
                                if (after_delete_position > 0)
                                {
                                    int _count_rows = grid.Rows.Count();
                                    if (_count_rows == after_delete_position)
                                    {
                                        grid.Rows[after_delete_position - 1].Activate();
                                        grid.Rows[after_delete_position - 1].Selected = true;
                                    }
                                    else
                                    {
                                        grid.Rows[after_delete_position].Activate();
                                        grid.Rows[after_delete_position].Selected = true;
                                    }
                                }
                                else
                                {
                                    grid.Rows[0].Activate();
                                    grid.Rows[0].Selected = true;
                                }
                            }
                            else
                            {
                                // With no rows left, the dataset is emptied and focus goes to the
                                // Dato cell of the template add row, seeded with last_row_date.
                                _dsKasseKladde.Clear();
                                _dsKasseKladde.AcceptChanges();
                                                                
                                if (grid.ActiveCell == null) 
                                {
                                    GridFunction.select_cell(grid, (UltraGridCell)grid.Rows.TemplateAddRow.Cells["Dato"], false);
                                    grid.ActiveCell.Value = last_row_date;
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry2023.cs DeleteKey_Pressed (#ActivateRow)", exc, "");
                        }

                        // Totals are refreshed only after a successful delete.
                        UpdateBeholdninger();
                    }
                    else
                    {
                        LandaroMessageBox.Show("Linje med bilag: [ " + grid.ActiveRow.Cells["BilagsNr"].Value.ToString() +
                        " ]" + " kunne ikke slettes!" + "\n" + "Prøv igen!"
                        , "Slet linje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion

        #region other methods
        /// <summary>
        /// Commits the edit of one cell and handles the key that ended it. The returned string is
        /// the last step marker reached, from "0" to "11"; it stays "0" when _cell is null, and
        /// after an exception it is the step where the failure happened, which is also written to
        /// the error log.
        /// </summary>
        private string SaveRow(KeyEventArgs e, UltraGridRow _row, UltraGridCell _cell)
        {
            string demo = "0";

            // settings first and last column 
            first_column_name = "Dato";
            last_column_name = "Mkonto";

            // In the opening journal the last navigable column is the amount column, BelobKredit
            // with debit/credit entry or Belob without it; otherwise it is Mkonto.
            if (_opening_finance_journal)
            {
                if (GlobalVar.UseDebitCredit) last_column_name = "BelobKredit";
                else if (!GlobalVar.UseDebitCredit) last_column_name = "Belob";

            }
            else last_column_name = "Mkonto";

            try
            {
                if (_cell != null)
                {
                    demo = "0.5";
                    string cellName = _cell.Column.Key;

                    demo = "1";

                    switch (cellName)
                    {
                        // Dato
                        case "Dato":
                            {
                                DateTime _dgDato = new DateTime();
                                // On the add row the base date comes from the previous line; this
                                // call with test_in_balance true also raises last_row_annex_no and
                                // sets in_balance when the balance is zero.
                                if (_row.IsAddRow)
                                {
                                    // reset last_row_date if it's empty
                                    set_last_row_values(false, true, false);
                                    _dgDato = this.last_row_date;
                                }
                                else
                                {
                                    // An existing row keeps its own date as the base, falling back
                                    // to today when the cell value does not parse.
                                    if (!DateTime.TryParse(Convert.ToString(_cell.Value), out _dgDato)) _dgDato = DateTime.Now;
                                }
                                
                                // Tools.FillDate receives the typed text and the base date, and
                                // its result becomes the stored value.
                                DateTime _nyDato = Tools.FillDate(_cell.Text, _dgDato);
                                _cell.Value = _nyDato;

                                line_update(_row, upd_line_approach.due_date);
                                break;
                            }

                        // Debit/Credit konto typer
                        case "DType":
                            // The typed text is written as the value so line_update sees the
                            // account type the user entered.
                            _cell.Value = _cell.Text;
                            line_update(_row, upd_line_approach.account_type);
                            break;

                        // Debit/Credit konti nr
                        case "DKontoNr":
                            // Tax code and due date are refreshed only when the account number
                            // actually changed, so leaving the cell unchanged keeps them.
                            if (_row.Cells["DKontoNr"].DataChanged)
                            {
                                update_TAX_code(_row.Cells["DKontoNr"], _row); // momskode skal med til tekst
                                update_due_date(_row);
                            }
                            break;

                        // Debit Beløb
                        case "BelobDebit":
                        case "BelobKredit":
                        case "Belob":
                            {
                                // Skipped when the text holds only separators and spaces, such as
                                // "," or " . ", so those keep the old amount and line_update is
                                // not called.
                                if (!String.IsNullOrEmpty(_cell.Text.Replace(",", "").Replace(".", "").Trim()))
                                {
                                    decimal _nyBelob;
                                    // A failed parse leaves _nyBelob at 0, so unparsable text
                                    // zeroes all three amount columns.
                                    decimal.TryParse(_cell.Text, out _nyBelob);
                                    if (_nyBelob == 0)
                                    {
                                        _cell.Row.Cells["BelobDebit"].Value = 0;
                                        _cell.Row.Cells["BelobKredit"].Value = 0;
                                        _cell.Row.Cells["Belob"].Value = 0;
                                    }
                                    else
                                    {
                                        _cell.Value = _nyBelob;

                                        // The signed Belob follows the side edited: BelobDebit
                                        // "250" gives Belob 250, BelobKredit "250" gives Belob
                                        // -250, and an edit of Belob itself keeps the sign typed.
                                        if (_cell.Column.Key == "BelobDebit") _cell.Row.Cells["Belob"].Value = Math.Abs(_nyBelob);
                                        else if (_cell.Column.Key == "BelobKredit") _cell.Row.Cells["Belob"].Value = (Math.Abs(_nyBelob) * -1);
                                    }

                                    line_update(_row, upd_line_approach.amount);
                                }
                                break;
                            }

                        // Modmtype
                        case "post_type":
                            {
                                line_update(_row, upd_line_approach.post_type);
                                break;
                            }
                        // VAT code
                        case "tax_code":
                            line_update(_row, upd_line_approach.VAT_code);
                            break;
                        default: break;
                    }

                    // True only for Up or Down on a drop-down cell whose list is open; then the
                    // key is left for the list and cell validation is skipped.
                    bool key_arrow_up_down;
                    if (e != null)
                        if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                            key_arrow_up_down = (_cell.StyleResolved == ColumnStyle.DropDownList || _cell.StyleResolved == ColumnStyle.DropDown) && _cell.DroppedDown;
                        else key_arrow_up_down = false;
                    else key_arrow_up_down = false;

                    if (key_arrow_up_down && e != null) e.Handled = false;
                    else
                    {
                        demo = "2";
                        bool validate_result = validate_cell_data(_cell);
                        demo = "3";

                    } // keyarrow

                    // An index of -1 is treated as a row that is not yet in the list; then no
                    // commit happens and the last grid row is activated instead.
                    int binding_position = _row.Index;

                    if (e != null)
                    {
                        // F3 commits the row and, if validate_row_data returns no messages, moves
                        // to the first column of the next row; otherwise focus goes to the cell it
                        // reported.
                        if (e.KeyCode == Keys.F3)
                        {
                            
                            demo = "4";

                            // edit data and jump to next cell / row
                            if (binding_position != -1)
                            {
                                cancel_update_addrow("Update");

                                UltraGridCell _to_cell_if_error = null;
                                MsgList _error_msg = validate_row_data(_row, false, ref _to_cell_if_error);
                                if (_error_msg == null)
                                {
                                    GridFunction.select_next_row(grid, e);
                                    GridFunction.active_row_select_cell(grid, e, first_column_name);
                                }
                                else
                                {
                                    GridFunction.select_cell(grid, _to_cell_if_error, false);
                                }
                            }
                            else
                            {
                                grid.Rows[grid.Rows.Count - 1].Activate();
                                _row.Selected = true;
                            }

                            demo = "5";
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            demo = "6";

                            if (_cell != null)
                            {
                                // On the add row with the list closed, the pending new line is
                                // cancelled and focus moves to the same column on the last real
                                // row.
                                if ((grid.ActiveRow.IsAddRow) && (!_cell.DroppedDown))
                                {
                                    cancel_update_addrow("CancelUpdate");
                                    GridFunction.select_last_row(grid, e);
                                    GridFunction.select_cell(grid, grid.ActiveRow.Cells[cellName], false);
                                }
                                else
                                {
                                    // With the list closed and the row not selected, the row is
                                    // committed and validated before moving up in the same column;
                                    // a selected row instead moves as a whole row and the key is
                                    // left unhandled.
                                    if (!_cell.DroppedDown)
                                        if (!_row.Selected & (_cell != null))
                                        {
                                            if (binding_position != -1)
                                            {
                                                cancel_update_addrow("Update");

                                                UltraGridCell _to_cell_if_error = null;
                                                MsgList _error_msg = validate_row_data(_row, false, ref _to_cell_if_error);
                                                if (_error_msg == null) GridFunction.previous_row_select_cell(grid, e, cellName, false);
                                                else
                                                {
                                                    GridFunction.select_cell(grid, _to_cell_if_error, false);
                                                }
                                            }
                                            else GridFunction.select_first_row(grid, e);
                                        }
                                        else if ((_row != null) && (_row.Selected))
                                        {
                                            e.Handled = false;
                                            GridFunction.select_previous_row(grid, e);
                                        }
                                }
                            }
                            else GridFunction.select_previous_row(grid, e);

                            demo = "7";

                        }
                        else if (e.KeyCode == Keys.Down)
                        {
                            demo = "8";

                            if (_cell != null)
                            {
                                // Mirrors the Up branch without the add-row cancel; a row with
                                // index -1 jumps to the last row.
                                if (!_cell.DroppedDown)
                                    if (!_row.Selected & (_cell != null))
                                    {
                                        if (binding_position != -1)
                                        {
                                            cancel_update_addrow("Update");

                                            UltraGridCell _to_cell_if_error = null;
                                            MsgList _error_msg = validate_row_data(_row, false, ref _to_cell_if_error);
                                            if (_error_msg == null) GridFunction.next_row_select_cell(grid, e, cellName, false);
                                            else
                                            {
                                                GridFunction.select_cell(grid, _to_cell_if_error, false);
                                            }
                                        }
                                        else GridFunction.select_last_row(grid, e);
                                    }
                                    else if ((_row != null) && (_row.Selected))
                                    {
                                        e.Handled = false;
                                        GridFunction.select_next_row(grid, e);
                                    }
                            }
                            else GridFunction.select_next_row(grid, e);

                            demo = "9";

                        }
                    }
                    else
                    {
                        // Without a key event, as when the cell loses focus, the row is only
                        // committed or the last row activated, with no movement.
                        demo = "10";

                        if (binding_position != -1)
                        {
                            cancel_update_addrow("Update");
                        }
                        else
                        {
                            grid.Rows[grid.Rows.Count - 1].Activate();
                            _row.Selected = true;
                        }

                        demo = "11";
                    }
                }
            }
            catch (Exception ex)
            {
                // The step marker in demo is added to the log entry so the failing stage can be
                // found.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry2023.cs gridFinansLinje_KeyDown (#F3)", ex, "errorstep: " + demo);
            }

            return demo;
        }


        /// <summary>
        /// Sums BelobVAL over the nonzero rows of _dtUdligningerThisLine with DataTable.Compute.
        /// With no matching rows Compute returns DBNull, whose text does not parse, so the sum is
        /// 0; the format always keeps one integer digit and two decimals, e.g. 0.5 becomes "0.50",
        /// with separators from the current culture. The literal "0,00" is returned only on an
        /// exception.
        /// </summary>
        private string SumBelobUdligning(out decimal _sumBelob)
        {
            _sumBelob = 0.00m;
            string _sum = "0,00";
            try
            {
                Object obj = _dtUdligningerThisLine.Compute("Sum(BelobVAL)", "BelobVAL <> 0");
                _sumBelob = 0.00m;
                decimal.TryParse(obj.ToString(), out _sumBelob);
                _sum = _sumBelob.ToString("###,###,###,##0.00");
            }
            catch { _sum = "0,00"; }
            return _sum;
        }

        /// <summary>
        /// Uses the grid that owns the row rather than the form's grid field, and returns early
        /// when its UI elements are not created yet.
        /// </summary>
        void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid grid = ((UltraGrid)row.Band.Layout.Grid);
            UIElement elem = grid.DisplayLayout.UIElement;
            if (null == elem) return;

            // Get the row area of the grid
            UIElement rowArea = elem.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (null == rowArea) return;

            // Calculate how many rows will fit inside the visible area
            int rowsInGridArea = rowArea.Rect.Height / row.Height;

            // "Rewind" to find the row that will end up at the top of the grid if 
            // this one is to be displayed in the center.
            UltraGridRow topRow = row;
            // Walks back half the number of rows that fit in the row area. Example: 400 pixels of
            // area and 20-pixel rows give 20 rows, so it steps back 10 visible siblings and the
            // target row shows about eleventh; near the top the walk stops at the first row.
            for (int i = 0; i < rowsInGridArea / 2; i++)
                if (topRow.HasPrevSibling(false, true))
                    topRow = topRow.GetSibling(SiblingRow.Previous, false, true);

            grid.ActiveRowScrollRegion.FirstRow = topRow;
        }

        /// <summary>
        /// Fills the current bound row with defaults for a new line; nothing happens when the
        /// binding source has no current item.
        /// </summary>
        void add_empty_row()
        {
            if (_bsKladdeLinjer.Current != null)
            {
                int _line_no = 0;
                // The line number is the grid row count minus one when there is more than one row,
                // e.g. 4 rows give 3; otherwise it stays 0.
                if (grid.Rows.Count > 1)
                {
                    _line_no = grid.Rows.Count - 1;
                    if (_line_no < 1) _line_no = 1; 
                }
                DataRow row = ((DataRowView)_bsKladdeLinjer.Current).Row;
                row["Company"] = GlobalVar.ActiveId; // Company
                row["KladdeId"] = this.current_id; // KladdeId
                // The opening journal always uses _onlyBilagsdato, voucher number 0 and type
                // "Finans"; other journals continue from the previous line.
                row["Dato"] = _opening_finance_journal ? _onlyBilagsdato : last_row_date; // Dato
                row["BilagsNr"] = _opening_finance_journal ? 0 : last_row_annex_no; // BilagsNr
                row["DType"] = _opening_finance_journal ? "Finans" : last_row_account_type;    // DType
                row["DKontoNr"] = ""; // DKontoNr
                // In a normal journal a zero balance means a new voucher, so the text starts
                // empty; while unbalanced, or in the opening journal, the previous text is carried
                // over.
                if (in_balance) row["Tekst"] = _opening_finance_journal ? last_row_text : ""; else row["Tekst"] = last_row_text; // Tekst
                row["MomsKode"] = "";
                row["tax_code"] = finance_settings.default_no_vat;
                row["Belob"] = 0.00m;
                row["MType"] = _opening_finance_journal ? "" : kk_settings.MType;   // MType
                row["Mkonto"] = _opening_finance_journal ? "" : kk_settings.MKonto; // Mkonto
                row["Dim"] = ""; // Dim
                row["Valuta"] = GlobalVar.ActiveStdValuta; // Valuta
                // Exchange rate 100 with the standard currency, and the currency and rate controls
                // below are set to match.
                row["Kurs"] = 100.00m; // Kurs
                row["Moms"] = 0.00m; // Moms
                row["Netto"] = 0.00m; // Netto
                row["line_no"] = _line_no;
                row["post_type"] = "";

                row["due_date"] = _opening_finance_journal ? _onlyBilagsdato : last_row_date;
                row["BelobRV"] = 0.00m; // Belob i Rapporteringsvaluta

                // Each line gets a new GUID; DeleteKey_Pressed uses it to find the line's
                // documents.
                Guid unique_guid = Guid.NewGuid();
                row["unique_guid_line"] = unique_guid.ToString();

                cbValuta.Text = GlobalVar.ActiveStdValuta;
                tbKurs.Value = 100.00m;
            } // _bsKladdeLinjer

        }
        #endregion

        /// <summary>
        /// Always resets in_balance to false first. Reads date, voucher number, account type and
        /// text from the last real row, but only when the grid has more than one row; then applies
        /// fallbacks: today or _onlyBilagsdato for a missing date, "Finans" for an empty type, and
        /// an empty text for an almost empty normal journal.
        /// </summary>
        private void set_last_row_values(bool on_load, bool test_in_balance, bool on_close)
        {
            in_balance = false;
            if (grid.Rows.Count > 1)
            {
                // Example: 5 rows give index 4, and if that row is an add row, index 3 is read
                // instead.
                int last_row_index = (grid.Rows.Count - 1 < 0 ? 0 : grid.Rows.Count - 1);
                UltraGridRow row = (UltraGridRow)grid.Rows[last_row_index];
                if ((row.IsAddRow) || (row.IsTemplateAddRow) || (row.IsUnmodifiedTemplateAddRow))
                {
                    last_row_index = (grid.Rows.Count - 2 < 0 ? 0 : grid.Rows.Count - 2);
                    row = (UltraGridRow)grid.Rows[last_row_index];
                }

                // categorize
                DateTime.TryParse(row.Cells["Dato"].Value.ToString(), out last_row_date);
                // A failed parse sets the value to its default, MinValue for the date and 0 for
                // the number; the date is replaced further down.
                int.TryParse(row.Cells["BilagsNr"].Value.ToString(), out last_row_annex_no);
                last_row_account_type = row.Cells["DType"].Value.ToString();
                last_row_text = row.Cells["Tekst"].Value.ToString();

                if (test_in_balance)
                {
                    decimal _balance; _balance = 0.00m;
                    // Text that does not parse also gives 0, so it counts as balanced, raising the
                    // voucher number by one and setting in_balance.
                    decimal.TryParse(tbBalanceSaldo.Text, out _balance);
                    if (_balance == 0)
                    {
                        last_row_annex_no++;
                        in_balance = true;
                    }
                }
            }

            // last row date
            if (last_row_date == DateTime.MinValue) last_row_date = _opening_finance_journal ? _onlyBilagsdato : DateTime.Now.Date;

            // last row annex no
            if (on_load) last_row_annex_no = _opening_finance_journal ? 0 : kk_settings.annex_current + 1;
            // On load the voucher number starts after kk_settings.annex_current; on close with at
            // most one row it is lowered by one, and the opening journal uses 0 in both cases.
            if ((grid.Rows.Count <= 1) & on_close) last_row_annex_no = _opening_finance_journal ? 0 : last_row_annex_no - 1;

            // last row account type 
            if (string.IsNullOrEmpty(last_row_account_type)) last_row_account_type = "Finans";

            // last row text
            if (grid.Rows.Count <= 1) last_row_text = _opening_finance_journal ? last_row_text : "";
        }
    }
}
