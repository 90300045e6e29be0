/*
 * Handles key presses on the sales-line grid and turns each key into an editing or navigation step
 * on the current order line. Nothing is done while rbNotDetailInvoice is checked. Otherwise the
 * handler records the grid's active cell in the shared _current_cell field, and a switch on the
 * key code picks the action; many actions look at the cell's column key and the first entry of
 * _line_list. Movement keys check a changed cell through validate_cell_if_changed before moving,
 * and Down, F3 and Ctrl+N can add a line through InsertNewRowIntoGrid when pressed on the last
 * visible row. Shift+F2 and Ctrl+M write straight to the database and update the shared _ds_lines,
 * _bs_lines and _row_index fields. Exceptions are caught and passed to Error_log_email instead of
 * reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using SplashScreen;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Infragistics.Shared;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        // Grid linjer Keydown
        private void grid_sales_lines_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The bool is turned into text and parsed back, so av_nr_vis_kr_s_vet ends up
                // equal to rbNotDetailInvoice.Checked. When the radio button is checked, the whole
                // switch is skipped and the grid receives every key unchanged.
                bool av_nr_vis_kr_s_vet = false;
                bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out av_nr_vis_kr_s_vet);
                if (av_nr_vis_kr_s_vet == false)
                {
                    // _current_cell is a form field. It is reset to null and then set from
                    // ActiveCell, so every branch below works on the cell that had focus when the
                    // key went down, even after the code moves the active cell. A null value means
                    // no cell was active, and many branches then do nothing.
                    _current_cell = null;
                    if (gridLines.ActiveCell != null) _current_cell = gridLines.ActiveCell;

                    // Each case handles one key. Enter and Tab share a case, as do Left and Right.
                    // Any other key, including the Ctrl+Shift combination, falls to the default
                    // case at the end.
                    switch (e.KeyCode)
                    {
                        #region Keys.Escape
                        // Escape acts only when the active row holds uncommitted changes. On an
                        // unchanged row the key passes to the grid untouched.
                        case Keys.Escape:
                            if (((UltraGridBase)gridLines).ActiveRow != null)
                            {
                                if (((UltraGridBase)gridLines).ActiveRow.DataChanged)
                                {
                                    #region Kode til efter sidste post i grid efter remove_tmp_row(...)
                                    // AfterCellUpdate is detached while the temporary row is
                                    // removed and focus is put back, so the cell changes made in
                                    // this block do not run grid_sales_lines_AfterCellUpdate. The
                                    // handler is attached again at the end of the block.
                                    gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);

                                    // remove_tmp_row(true) discards the edits on the active row.
                                    // The number of rows left and whether a row is still active
                                    // decide which of the focus paths below runs.
                                    remove_tmp_row(true);

                                    // When no row is left, a fresh line is added and opened for
                                    // editing, so the user again has a row to type into.
                                    if (((UltraGridBase)gridLines).Rows.Count == 0)
                                    {
                                        InsertNewRowIntoGrid();

                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        // SendKeys queues an Enter keystroke for the focused
                                        // control. It arrives later as a separate key event, which
                                        // this handler's Enter case can then process.
                                        SendKeys.Send("{ENTER}");
                                    }
                                    else if (((UltraGridBase)gridLines).Rows.Count > 0)
                                    {
                                        // If the removal left an active row, the column the user
                                        // was in before Escape is looked up by key on that row,
                                        // then activated, selected and opened for editing, so the
                                        // caret stays in the same field.
                                        if (((UltraGridBase)gridLines).ActiveRow != null)
                                        {
                                            if (_current_cell != null)
                                            {
                                                ((UltraGridBase)gridLines).ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                                ((GridItemBase)((UltraGridBase)gridLines).ActiveRow.Cells[_current_cell.Column.Key]).Selected = true;

                                                gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                            }
                                        }
                                        else
                                        {
                                            #region Linjenr focus håndtering

                                            // With no active row left, the position comes from the
                                            // binding source. The DataRow behind _bs_lines.Current
                                            // is looked up in the line table, and its index,
                                            // stored in the shared _row_index, is used directly as
                                            // the grid row index to activate.
                                            DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

                                            ((UltraGridBase)gridLines).Rows[_row_index].Activate();
                                            ((GridItemBase)((UltraGridBase)gridLines).ActiveRow).Selected = true;

                                            // After the row is activated, the earlier column is
                                            // restored in the same way as in the branch above.
                                            if (((UltraGridBase)gridLines).ActiveRow != null)
                                            {
                                                if (_current_cell != null)
                                                {
                                                    ((UltraGridBase)gridLines).ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                                    ((GridItemBase)((UltraGridBase)gridLines).ActiveRow.Cells[_current_cell.Column.Key]).Selected = true;

                                                    gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                                }
                                            }

                                            #endregion
                                        }
                                    }
                                    // This pairs with the detach at the top of the block, so after
                                    // Escape the handler is attached once again.
                                    gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                    #endregion                                  
                                }
                            }
                            break;
                        #endregion

                        #region Keys.N
                        // Ctrl+N opens the long-text dialog for the Betegnelse or note column of
                        // the active line and then moves on. Without Ctrl, N is left to the grid
                        // as normal typing.
                        case Keys.N:
                            if (e.Control)
                            {
                                if (_current_cell != null &&
                                    ((UltraGridBase)gridLines).ActiveRow != null && gridLines.ActiveCell != null)
                                {
                                    // Column keys are compared in lower case, so the match does
                                    // not depend on how the key is cased. In any other column
                                    // Ctrl+N does nothing.
                                    if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note") // check if is in right column
                                    {
                                        bool b_update = false; 
                                        // SuppressKeyPress stops the N from also being typed into
                                        // the cell, because the dialog takes over the input.
                                        e.SuppressKeyPress = true;

                                        // Vælger teksten fra input
                                        string set_str = longtext_dialog_popup(_current_cell.Column.Key); // opends txt input, where you can input fixed texts

                                        if (_current_cell.Column.Key.ToLower() == "betegnelse") // check if is in right column
                                        {
                                            // The chosen text is written only when it differs from
                                            // the value in the first _line_list entry. Picking the
                                            // same text therefore leaves the cell untouched.
                                            // Betegnelse and note each compare against their own
                                            // field.
                                            if (set_str != _line_list[0].Betegnelse)
                                            {
                                                ((UltraGridBase)gridLines).ActiveRow.Cells["Betegnelse"].Value = set_str; // sets the text in Betegnelse (db)
                                                b_update = true;
                                            }
                                        }
                                        else if (_current_cell.Column.Key.ToLower() == "note") // check if is in right column
                                        {
                                            if (set_str != _line_list[0].note)
                                            {
                                                ((UltraGridBase)gridLines).ActiveRow.Cells["note"].Value = set_str; // sets the text in note (db)
                                                b_update = true;
                                            }
                                        }

                                        // Next cell
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Tekst ||
                                            _FakturaLineTypes_now == FakturaLineTypes.Bemærkning)
                                        {
                                            // Tekst and Bemærkning lines move on to the next cell.
                                            // The check uses _FakturaLineTypes_now as last set
                                            // elsewhere, for example by the Enter, Tab or Right
                                            // branches below.
                                            GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                        {
                                            // For Vare lines, VisibleIndex is compared with
                                            // VisibleRowCount - 1. With 5 visible rows, the check
                                            // is true only at VisibleIndex 4. In that case the
                                            // edit is committed with UpdateData and a blank line
                                            // is added, so the move down has a row to land on.
                                            if (((UltraGridBase)gridLines).DisplayLayout.ActiveRow.VisibleIndex == ((UltraGridBase)gridLines).DisplayLayout.Rows.VisibleRowCount - 1)// if is at last row, as in at the new line
                                            {
                                                ((UltraGridBase)gridLines).UpdateData();
                                                InsertNewRowIntoGrid();

                                                gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                            }

                                            // After the move one row down, the same column is
                                            // selected again, so the next Ctrl+N works on the same
                                            // field of the following line.
                                            GridFunction.select_next_row(gridLines, e); // from (scrollth down) last row, and insert

                                            // select the cell again
                                            GridFunction.active_row_select_cell(gridLines, e, _current_cell.Column.Key.ToLower());
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion

                        #region Keys.F
                        // Ctrl+F in Betegnelse or note picks a stored fixed text and appends it to
                        // the line, and SuppressKeyPress keeps the F out of the cell. Without Ctrl
                        // the F is typed normally.
                        case Keys.F:
                            if (e.Control)
                            {
                                if (_current_cell != null &&
                                    ((UltraGridBase)gridLines).ActiveRow != null && gridLines.ActiveCell != null)
                                {
                                    if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note")
                                    {
                                        e.SuppressKeyPress = true;

                                        // The connection is opened for the fixed-text lookup and
                                        // is disposed when the using block ends, after the search
                                        // dialog has closed.
                                        using (db_conn conn = new db_conn(this.Name))
                                        {
                                            #region CWaitFormSmall
                                            // A small wait form is shown around the fixed-text
                                            // load, then closed and disposed before the search
                                            // dialog opens. _runWaitForm is a form field and is
                                            // overwritten here.
                                            _runWaitForm = new CWaitFormSmall();
                                            _runWaitForm.Show();
                                            _runWaitForm.Apptext(Application.ProductName,
                                                "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                                            _runWaitForm.settext1("Indlæser.. [ Faste tekster ]..", 500);
                                            // Get_form_fixed_texts returns the texts as a
                                            // DataTable loaded through conn.da. The table is
                                            // handed to the search dialog as is.
                                            DataTable dt_fixed_text = db_text_archiv_func.Get_form_fixed_texts(2, conn.da);
                                            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                                            _runWaitForm.CloseWaitForm(200);
                                            _runWaitForm.Dispose();  //  Fjerne SplashScreen objekt.  
                                            #endregion

                                            DialogResult chk_DialogResult = DialogResult.None;
                                            // search_of_fixed_text starts with an empty search
                                            // string and reports how it was closed through the ref
                                            // chk_DialogResult, which starts as None. Its returned
                                            // string is the text that gets appended below.
                                            string set_txt = F5_search.search_of_fixed_text(dt_fixed_text, "", ref chk_DialogResult, "Text");

                                            if (chk_DialogResult == DialogResult.OK)
                                            {
                                                // Only OK together with a non-empty text changes the
                                                // line. The text is added to the Betegnelse cell
                                                // after a line break: a Betegnelse of "Pipe" with
                                                // the picked text "Cut" becomes "Pipe", a newline,
                                                // then "Cut".
                                                if (set_txt != "")
                                                {
                                                    ((UltraGridBase)gridLines).ActiveRow.Cells["Betegnelse"].Activate();
                                                    ((UltraGridBase)gridLines).ActiveRow.Cells["Betegnelse"].Value =
                                                        ((UltraGridBase)gridLines).ActiveRow.Cells["Betegnelse"].Value + Environment.NewLine + set_txt; // sets the comment in Betegnelse (db)
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion

                        #region Keys.F2
                        // Shift+F2 inserts a new Tekst line right after the active line and
                        // renumbers the lines after it. The new line and each renumbered line are
                        // written straight to the database, then the grid is reloaded from the
                        // database and the new line gets focus.
                        case Keys.F2:
                            if (e.Shift)
                            {
                                if (_line_list != null)
                                {
                                    // The anchor line must already be saved, which shows as an id
                                    // above 0 on the first _line_list entry. A null list is
                                    // ignored.
                                    if (_line_list[0].id > 0)
                                    {
                                        // On the last visible row this key does nothing; the Down,
                                        // Enter and F3 branches handle adding lines there.
                                        if (!(((UltraGridBase)gridLines).DisplayLayout.ActiveRow.VisibleIndex == ((UltraGridBase)gridLines).DisplayLayout.Rows.VisibleRowCount - 1))// if not is at last row, as in at the new line
                                        {
                                            using (db_conn conn = new db_conn(this.Name))
                                            {
                                                // head_date falls back to a year-2000 value when
                                                // there is no head list or the head has no
                                                // LeveringsDato. The date rules below treat any
                                                // year-2000 date as missing.
                                                DateTime head_date = new DateTime(2000, 1, 1);
                                                if (_head_list != null)
                                                    head_date = _head_list[0].LeveringsDato.HasValue ? _head_list[0].LeveringsDato.Value : new DateTime(2000, 1, 1);// get date from head

                                                // Collect valus from active posten
                                                _line_list_insert_in_list = new List<sales_line_class.sales_line_data>();
                                                sales_line_class.sales_line_data insert_sales_line = new sales_line_class.sales_line_data();
                                                Int16 activet_post_nr = _line_list[0].LinieNr; // .. get forige post nr.
                                                // _row_index_post_nr is the running line number. It
                                                // starts at the anchor's LinieNr and is raised by
                                                // one for the inserted line and for each renumbered
                                                // line, so it holds the last number handed out.
                                                Int16 _row_index_post_nr = _line_list[0].LinieNr; // .. get forige post nr.

                                                // make new
                                                List<sales_line_class.sales_line_data> ds_table_org_list = new List<sales_line_class.sales_line_data>();
                                                ds_table_org_list = null;
                                                // The line table is turned into a list of
                                                // sales_line_data. The loop walks this list by index
                                                // and uses the same index i to reach the DataRow in
                                                // the table.
                                                ds_table_org_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);// .. get posten

                                                // _activate_this_row receives the number of the
                                                // inserted line. If no line matches the anchor
                                                // number it stays 0, and the focus step after the
                                                // reload then looks for a row numbered 0.
                                                int _activate_this_row = 0; // is used to finde current row where cell is active Linjenummer
                                                _line_list_insert_in_list = new List<sales_line_class.sales_line_data>();

                                                // Both lists are needed, because the new line takes
                                                // BilagsNr, id and Dim from the first head entry. If
                                                // either is missing, only the samle_items refresh at
                                                // the end runs.
                                                if (ds_table_org_list != null && _head_list != null)
                                                {
                                                    #region '_ds_lines.Tables[_line_table_name]' get list

                                                    //Doing update on list
                                                    EventManagerBase grid_eventManager = gridLines.EventManager;
                                                    // Grid events are turned off while rows are added,
                                                    // renumbered and saved, so the grid's handlers do
                                                    // not fire for each programmatic change. They are
                                                    // turned back on after the loop, also when an
                                                    // exception occurs inside it.
                                                    if (grid_eventManager.AllEventsEnabled) grid_eventManager.AllEventsEnabled = false;

                                                    try
                                                    {
                                                    for (int i = 0; i <= ds_table_org_list.Count() - 1; i++)
                                                    {
                                                        // Lines before the running number keep their number
                                                        // and are copied into the new list unchanged.
                                                        // Nothing is written to the database for them.
                                                        if (ds_table_org_list[i].LinieNr < _row_index_post_nr)
                                                        {
                                                            _line_list_insert_in_list.Add(ds_table_org_list[i]);
                                                        }
                                                        else if (ds_table_org_list[i].LinieNr == _row_index_post_nr)
                                                        {
                                                            #region LinieNr == _row_index_post_nr

                                                            // The line whose number equals the running number is
                                                            // kept as is. The new text line is built right after
                                                            // it, both as a sales_line_data object and as a
                                                            // DataRow in the line table.
                                                            _line_list_insert_in_list.Add(ds_table_org_list[i]);

                                                            // set new
                                                            insert_sales_line = new sales_line_class.sales_line_data();
                                                            // new_product_to_list receives the fresh object
                                                            // first. The assignments below then set its number,
                                                            // keys, type, audit fields and Antal, replacing
                                                            // whatever it filled in for those fields.
                                                            new_product_to_list(insert_sales_line);

                                                            _row_index_post_nr++;
                                                            insert_sales_line.LinieNr = _row_index_post_nr;
                                                            insert_sales_line.Company = GlobalVar.ActiveId;
                                                            insert_sales_line.BilagsType = 4;
                                                            insert_sales_line.BilagsNr = _head_list[0].BilagsNr;
                                                            insert_sales_line.LinieType = (short)FakturaLineTypes.Tekst;
                                                            insert_sales_line.came_from = "";
                                                            insert_sales_line.c_date = DateTime.Now;
                                                            insert_sales_line.c_by = GlobalVar._CurrentUserId;
                                                            insert_sales_line.m_date = DateTime.Now;
                                                            insert_sales_line.m_by = GlobalVar._CurrentUserId;
                                                            insert_sales_line.FakHvd_id = _head_list[0].id;
                                                            insert_sales_line.TransaktionsArt = "F";
                                                            insert_sales_line.Dim = _head_list[0].Dim;
                                                            // new decimal(100, 0, 0, false, 2) is 100 scaled by
                                                            // two decimal places, which is 1.00. The new line's
                                                            // Antal starts at 1.00, and the DataRow below also
                                                            // sets LevAntal to 1.00.
                                                            insert_sales_line.Antal = new decimal(100, 0, 0, false, 2);// som default er sat 100

                                                            // A DataRow is created from the line table's schema.
                                                            // InitNewRecord runs on it first, and the fields set
                                                            // after it carry the same values given to
                                                            // insert_sales_line, plus LevAntal.
                                                            DataRow _new_row_insert = _ds_lines.Tables[_line_table_name].NewRow();

                                                            NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], _new_row_insert);// init new record

                                                            _new_row_insert["Company"] = GlobalVar.ActiveId;
                                                            _new_row_insert["BilagsType"] = 4;
                                                            _new_row_insert["BilagsNr"] = _head_list[0].BilagsNr;
                                                            _new_row_insert["LinieNr"] = _row_index_post_nr;
                                                            _new_row_insert["LinieType"] = (short)FakturaLineTypes.Tekst;
                                                            _new_row_insert["Antal"] = new decimal(100, 0, 0, false, 2);
                                                            _new_row_insert["LevAntal"] = new decimal(100, 0, 0, false, 2);
                                                            _new_row_insert["came_from"] = "";
                                                            _new_row_insert["c_date"] = DateTime.Now;
                                                            _new_row_insert["c_by"] = GlobalVar._CurrentUserId;
                                                            _new_row_insert["m_date"] = DateTime.Now;
                                                            _new_row_insert["m_by"] = GlobalVar._CurrentUserId;
                                                            _new_row_insert["FakHvd_id"] = _head_list[0].id;
                                                            _new_row_insert["TransaktionsArt"] = "F";
                                                            // date always set from sidste post of line grid
                                                            if (((UltraGridBase)gridLines).Rows.Count >= 1)
                                                            {
                                                                DateTime _get_date_from_row = new DateTime(2000, 1, 1);
                                                                // The date is taken from the last grid row, not from
                                                                // the anchor row. If the value does not parse,
                                                                // the year 2000 "no date" marker is kept.
                                                                if (!DateTime.TryParse(((UltraGridBase)gridLines).Rows[((UltraGridBase)gridLines).Rows.Count - 1].Cells["LeveringsDato"].Value.ToString(), out _get_date_from_row)) _get_date_from_row = new DateTime(2000, 1, 1);// get from last row int gridLines lines

                                                                // Date rules when the grid has rows. With
                                                                // set_new_line_date_from_line_over on, a real date
                                                                // on the last grid row is copied without its time.
                                                                // When that flag is off, or the last row's date is
                                                                // missing, set_new_line_date_from_head picks the
                                                                // head's date if it is real and today otherwise;
                                                                // with the head flag off, today is used.
                                                                if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over)
                                                                {
                                                                    if (_get_date_from_row.Year != 2000)
                                                                        _new_row_insert["LeveringsDato"] = _get_date_from_row.Date;
                                                                    else
                                                                    {
                                                                        // Example: the last row holds no parsable date, so
                                                                        // _get_date_from_row stays in year 2000. With the
                                                                        // head flag on and the head date also in year 2000,
                                                                        // the new line gets today's date.
                                                                        if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                                                            _new_row_insert["LeveringsDato"] = head_date.Year != 2000 ? head_date : DateTime.Now.Date;
                                                                        else
                                                                            _new_row_insert["LeveringsDato"] = DateTime.Now.Date;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                                                        _new_row_insert["LeveringsDato"] = head_date.Year != 2000 ? head_date : DateTime.Now.Date;
                                                                    else
                                                                        _new_row_insert["LeveringsDato"] = DateTime.Now.Date;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // An empty grid has no row to copy a date from, so
                                                                // only the head flag and today decide the date here.
                                                                if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                                                    _new_row_insert["LeveringsDato"] = head_date.Year != 2000 ? head_date : DateTime.Now.Date;
                                                                else
                                                                    _new_row_insert["LeveringsDato"] = DateTime.Now.Date;
                                                            }

                                                            // Rows.Add puts the new row at the end of the line
                                                            // table, and IndexOf returns that position. The
                                                            // position is stored in _row_index, the shared field
                                                            // the form uses for the current table row.
                                                            _ds_lines.Tables[_line_table_name].Rows.Add(_new_row_insert);
                                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_new_row_insert);

                                                            // AcceptChanges marks the added row as unchanged in
                                                            // the DataSet. The database write happens through
                                                            // the explicit DoInsert_WOC call further down.
                                                            _ds_lines.AcceptChanges();

                                                            // create righet type
                                                            list_converter.set_datatable_from_sales_line_list(insert_sales_line, _ds_lines, _line_table_name, _row_index);

                                                            // Before this line,
                                                            // set_datatable_from_sales_line_list copies
                                                            // insert_sales_line into the row at _row_index.
                                                            // identification_id and line_action are then set to
                                                            // 0 on that row before the insert.
                                                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = 0;
                                                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;

                                                            _ds_lines.AcceptChanges();

                                                            // DIRECT DB...
                                                            Int32 new_line_id = ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, conn.cn);

                                                            // DoInsert_WOC writes the new row through conn.cn
                                                            // and returns its new id. The id is stored on
                                                            // insert_sales_line, so the entry shown in
                                                            // samle_items carries the database id.
                                                            // _activate_this_row keeps the new number for the
                                                            // focus step after the reload.
                                                            _activate_this_row = _row_index_post_nr;
                                                            insert_sales_line.id = new_line_id;
                                                            _line_list_insert_in_list.Add(insert_sales_line);
                                                            #endregion
                                                        }
                                                        else if (ds_table_org_list[i].LinieNr > _row_index_post_nr)
                                                        {
                                                            #region LinieNr > _row_index_post_nr

                                                            // Each line numbered above the running number gets
                                                            // the next running number; its old number is not
                                                            // used, only its position after the anchor. The
                                                            // change is made in three places: the list entry,
                                                            // the DataRow at the same index i, and the database
                                                            // through DoUpdate_WOC keyed on id.
                                                            _row_index_post_nr++;
                                                            ds_table_org_list[i].LinieNr = _row_index_post_nr;
                                                            _line_list_insert_in_list.Add(ds_table_org_list[i]);                                                            
                                                            
                                                            _ds_lines.Tables[_line_table_name].Rows[i]["LinieNr"] = _row_index_post_nr;                                                            
                                                            // The table's AcceptChanges runs before the database
                                                            // update, so the row carries the new LinieNr as its
                                                            // current value when it is passed to DoUpdate_WOC.
                                                            _ds_lines.Tables[_line_table_name].AcceptChanges();
                                                            
                                                            Int32 edit_line_id = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", conn.cn);
                                                            #endregion
                                                        }
                                                    }
                                                    }
                                                    finally
                                                    {
                                                    if (!grid_eventManager.AllEventsEnabled) grid_eventManager.AllEventsEnabled = true;
                                                    }

                                                    #region Update grid from table
                                                    // After the loop the grid is rebuilt from the
                                                    // database instead of from the edited table. New
                                                    // _bs_lines and _ds_lines objects replace the shared
                                                    // fields, and the grid's DataSource is cleared
                                                    // before the new binding.
                                                    _bs_lines = new BindingSource();
                                                    _ds_lines = new DataSet();
                                                    ((UltraGridBase)gridLines).DataSource = null;

                                                    // get_all_faklin_tmp_by_FakHvd_id reloads the lines
                                                    // for the head's id into _dt_lines, so the grid
                                                    // shows the numbers and ids just written.
                                                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);

                                                    // With a head id of 0 the loaded rows are cleared,
                                                    // so only the table's columns are bound.
                                                    if (_head_list[0].id == 0)
                                                    {
                                                        _dt_lines.Rows.Clear();
                                                    }
                                                    _ds_lines.Tables.Add(_dt_lines);
                                                    _ds_lines.AcceptChanges();

                                                    // bind
                                                    _bs_lines.DataSource = _ds_lines;
                                                    // DataMember selects the line table by
                                                    // _line_table_name, so the reloaded table must carry
                                                    // that name. SetDataBinding then attaches the grid
                                                    // to the binding source.
                                                    _bs_lines.DataMember = _line_table_name;

                                                    ((UltraGridBase)gridLines).SetDataBinding(_bs_lines, "");
                                                    #endregion

                                                    // The new line is found by comparing each grid row's
                                                    // LinieNr, as text, with _activate_this_row as text.
                                                    // FirstOrDefault returns null when no row matches.
                                                    UltraGridRow after_row = ((UltraGridBase)gridLines).Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());
                                                    if (after_row != null)
                                                    {
                                                        // A row hidden by a grid filter is not activated,
                                                        // and the focus stays wherever the rebind left it.
                                                        if (!after_row.IsFilteredOut)
                                                        {
                                                            after_row.Activate();
                                                            ((GridItemBase)((UltraGridBase)gridLines).ActiveRow).Selected = true;
                                                            // The active row is scrolled to the middle of the
                                                            // view, then the starting cell is chosen by setting:
                                                            // LeveringsDato if linedate_field_tab is on, else
                                                            // LinieType if linetype_field_tab is on, else
                                                            // VareNr. The same three-way choice is repeated in
                                                            // several branches below.
                                                            ScrollRowToMiddle(((UltraGridBase)gridLines).ActiveRow);            // ** (human way of focus)

                                                            // select cell
                                                            if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                            {
                                                                ((UltraGridBase)gridLines).ActiveRow.Cells["LeveringsDato"].Activate();
                                                                ((GridItemBase)((UltraGridBase)gridLines).ActiveRow.Cells["LeveringsDato"]).Selected = true;
                                                            }
                                                            else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                            {
                                                                ((UltraGridBase)gridLines).ActiveRow.Cells["LinieType"].Activate();
                                                                ((GridItemBase)((UltraGridBase)gridLines).ActiveRow.Cells["LinieType"]).Selected = true;
                                                            }
                                                            else
                                                            {
                                                                ((UltraGridBase)gridLines).ActiveRow.Cells["VareNr"].Activate();
                                                                ((GridItemBase)((UltraGridBase)gridLines).ActiveRow.Cells["VareNr"]).Selected = true;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // When no row matches, the last grid row is
                                                        // activated and the same starting-cell rule applies.
                                                        // An empty grid is left alone.
                                                        if (((UltraGridBase)gridLines).Rows.Count > 0) // kun hvis der findes rows
                                                        {
                                                            // select row
                                                            ((UltraGridBase)gridLines).Rows[((UltraGridBase)gridLines).Rows.Count - 1].Activate();

                                                            // select cell
                                                            if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                            {
                                                                ((UltraGridBase)gridLines).ActiveRow.Cells["LeveringsDato"].Activate();
                                                                ((GridItemBase)((UltraGridBase)gridLines).ActiveRow.Cells["LeveringsDato"]).Selected = true;
                                                            }
                                                            else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                            {
                                                                ((UltraGridBase)gridLines).ActiveRow.Cells["LinieType"].Activate();
                                                                ((GridItemBase)((UltraGridBase)gridLines).ActiveRow.Cells["LinieType"]).Selected = true;
                                                            }
                                                            else
                                                            {
                                                                ((UltraGridBase)gridLines).ActiveRow.Cells["VareNr"].Activate();
                                                                ((GridItemBase)((UltraGridBase)gridLines).ActiveRow.Cells["VareNr"]).Selected = true;
                                                            }
                                                        }
                                                    }
                                                    #endregion
                                                }

                                                #region Update list samle_items for show in samle_items grid

                                                // samle_items is visible only while
                                                // _help_grids_visible is set. It is bound to the
                                                // collected list even when the renumbering did not
                                                // run, in which case the list is empty.
                                                if (_help_grids_visible)
                                                    samle_items.Visible = true;
                                                else
                                                    samle_items.Visible = false;

                                                ((UltraGridBase)samle_items).DataSource = null;
                                                ((UltraGridBase)samle_items).DataSource = _line_list_insert_in_list;

                                                #endregion
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion

                        #region Keys.F5
                        // F5 opens a value list for the active cell in the VareNr, Betegnelse,
                        // Lokation, LinieType and Dim columns. e.Handled is set before the column
                        // check, so the key adds nothing to the cell text in any column.
                        case Keys.F5:
                            if (((UltraGridBase)gridLines).ActiveRow != null &&
                                _current_cell != null)
                            {
                                e.Handled = true;// dont add charakter to text

                                // These column keys are compared as written, so case matters here,
                                // unlike the lower-cased checks elsewhere in this handler.
                                if ((_current_cell.Column.Key == "VareNr") ||
                                    (_current_cell.Column.Key == "Betegnelse") ||
                                    (_current_cell.Column.Key == "Lokation") ||
                                    (_current_cell.Column.Key == "LinieType") ||
                                    (_current_cell.Column.Key == "Dim"))
                                {
                                    ShowActiveCellValueList();// show value list based on valg
                                }
                            }
                            else
                            {
                                // With no active row or no recorded cell, a stop message is shown
                                // instead of a value list.
                                Landaro.Utilities.MessageBoxLandaro.Show("Ændrings advarsel!", "Linjer sendt til faktura,\nkan ikke ændres!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            break;
                        #endregion

                        #region Keys.Delete
                        // Delete removes a whole line only when exactly one row is selected and
                        // the cell is not being edited. Ctrl+Delete first selects and activates
                        // the row the caret is on, so the user does not have to mark the row
                        // beforehand.
                        case Keys.Delete:
                            if (e.Modifiers == Keys.Control)
                            {
                                if (((UltraGridBase)gridLines).ActiveRow != null)
                                {
                                    ((GridItemBase)((UltraGridBase)gridLines).ActiveRow).Selected = true;
                                    ((GridItemBase)((UltraGridBase)gridLines).ActiveRow).Activated = true;
                                }
                                else if (gridLines.ActiveCell != null)
                                {
                                    ((GridItemBase)gridLines.ActiveCell.Row).Selected = true;
                                    ((GridItemBase)gridLines.ActiveCell.Row).Activated = true;
                                }
                            }

                            // While the cell is in edit mode, Handled stays false, so the editor
                            // deletes characters as usual.
                            if (gridLines.ActiveCell != null && gridLines.ActiveCell.IsInEditMode)
                                e.Handled = false;
                            else if (((UltraGridBase)gridLines).ActiveRow != null && gridLines.Selected.Rows.Count == 1)
                            {
                                // DeleteKey_Pressed(true, null) carries out the delete. With no
                                // active row, or a selection other than exactly one row, an
                                // information message is shown instead.
                                e.Handled = true;

                                DeleteKey_Pressed(true, null);// delete
                            }
                            else MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        #endregion

                        #region Keys.F3
                        // F3 acts only when a cell was recorded and _line_list holds exactly one
                        // line. Errors inside this case are caught and logged here, so they do not
                        // reach the outer catch.
                        case Keys.F3:
                            try
                            {
                                if ((_current_cell != null && _line_list.Count == 1))
                                {

                                        // A changed row must pass validate_cell_if_changed and
                                        // have a non-empty VareNr; if either check fails, F3 does
                                        // nothing more on it.
                                        if (((UltraGridBase)gridLines).ActiveRow.DataChanged)
                                        {
                                            if (validate_cell_if_changed(true) &&
                                                   (((UltraGridBase)gridLines).ActiveRow.Cells["VareNr"] != null &&
                                                   String.IsNullOrEmpty(Convert.ToString(((UltraGridBase)gridLines).ActiveRow.Cells["VareNr"].Value)) == false))
                                            {
                                                string test_varenr = Convert.ToString(((UltraGridBase)gridLines).ActiveRow.Cells["VareNr"].Value);

                                                ((UltraGridBase)gridLines).UpdateData();

                                                // insert direct when focus is at the new line as default row
                                                if (((UltraGridBase)gridLines).DisplayLayout.ActiveRow.VisibleIndex == ((UltraGridBase)gridLines).DisplayLayout.Rows.VisibleRowCount - 1)// if is at last row, as in at the new line
                                                {
                                                    // After UpdateData commits the edit, a press on the
                                                    // last visible row adds a new line, opens it for
                                                    // editing and queues Enter. Handled keeps F3 from
                                                    // also reaching the grid.
                                                    InsertNewRowIntoGrid();

                                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    SendKeys.Send("{ENTER}");
                                                    e.Handled = true;
                                                }
                                                else
                                                {

                                                    // Before insert
                                                    int _line_grid_row_count = ((UltraGridBase)gridLines).Rows.Count;
                                                    if (_line_grid_row_count > 0)
                                                    {

                                                        #region Kode til efter sidste post i grid efter InsertNewRowIntoGrid()
                                                        // On any other row, the active row is activated and
                                                        // selected again and the recorded cell is restored,
                                                        // so the user stays where F3 was pressed.
                                                        var afterRow = ((UltraGridBase)gridLines).ActiveRow;
                                                        afterRow.Activate();
                                                        ((GridItemBase)afterRow).Selected = true;

                                                        if (afterRow != null)
                                                        {
                                                            if (_current_cell != null)
                                                            {
                                                                _current_cell.Activate();
                                                                ((GridItemBase)_current_cell).Selected = true;

                                                                #region Controll if should insert new

                                                                if (_line_list != null)
                                                                {
                                                                    // When the first _line_list entry has id 0 and a
                                                                    // non-empty HovedVareNr, extra steps follow. Escape
                                                                    // is queued, the last row gets the setting-driven
                                                                    // starting cell, and Down is queued. The queued keys
                                                                    // come back later as separate key events for this
                                                                    // handler.
                                                                    if (_line_list[0].id == 0 && _line_list[0].HovedVareNr != "")
                                                                    {
                                                                        SendKeys.Send("{ESCAPE}");
                                                                        // select row
                                                                        if (((UltraGridBase)gridLines).Rows.Count > 0)
                                                                        {
                                                                            ((UltraGridBase)gridLines).Rows[((UltraGridBase)gridLines).Rows.Count - 1].Activate();

                                                                            // select cell
                                                                            if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                                            {
                                                                                ((UltraGridBase)gridLines).ActiveRow.Cells["LeveringsDato"].Activate();
                                                                                ((GridItemBase)((UltraGridBase)gridLines).ActiveRow.Cells["LeveringsDato"]).Selected = true;
                                                                            }
                                                                            else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                                            {
                                                                                ((UltraGridBase)gridLines).ActiveRow.Cells["LinieType"].Activate();
                                                                                ((GridItemBase)((UltraGridBase)gridLines).ActiveRow.Cells["LinieType"]).Selected = true;
                                                                            }
                                                                            else
                                                                            {
                                                                                ((UltraGridBase)gridLines).ActiveRow.Cells["VareNr"].Activate();
                                                                                ((GridItemBase)((UltraGridBase)gridLines).ActiveRow.Cells["VareNr"]).Selected = true;
                                                                            }

                                                                            SendKeys.Send("{DOWN}"); // goto new cell, as new dataset, also working when quick inserting rows in live
                                                                        }

                                                                    }
                                                                }

                                                                #endregion
                                                            }
                                                            else
                                                            {
                                                                #region Sets correct cell as active
                                                                // This branch picks the usual starting cell:
                                                                // LeveringsDato, LinieType or VareNr, depending on
                                                                // the tab settings.
                                                                if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                                {
                                                                    afterRow.Cells["LeveringsDato"].Activate();
                                                                    ((GridItemBase)afterRow.Cells["LeveringsDato"]).Selected = true;
                                                                }
                                                                else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                                {
                                                                    afterRow.Cells["LinieType"].Activate();
                                                                    ((GridItemBase)afterRow.Cells["LinieType"]).Selected = true;
                                                                }
                                                                else
                                                                {
                                                                    afterRow.Cells["VareNr"].Activate();
                                                                    ((GridItemBase)afterRow.Cells["VareNr"]).Selected = true;
                                                                }
                                                                #endregion
                                                            }

                                                            // Edit mode is entered on whichever cell ended up
                                                            // active.
                                                            gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                        }
                                                        #endregion
                                                    }
                                                }



                                            }
                                        }
                                        else
                                        {
                                            #region Kode til efter sidste post i grid efter InsertNewRowIntoGrid()

                                            // When the row has no uncommitted changes, the binding
                                            // source's current row is looked up to refresh
                                            // _row_index. The active row and the recorded cell are
                                            // then restored and opened for editing.
                                            DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

                                            int _line_grid_row_count = ((UltraGridBase)gridLines).Rows.Count;
                                            // The row count only guards that the grid has rows
                                            // before the active row is used.
                                            if (_line_grid_row_count > 0)
                                            {
                                                var afterRow = ((UltraGridBase)gridLines).ActiveRow;
                                                afterRow.Activate();
                                                ((GridItemBase)afterRow).Selected = true;

                                                if (afterRow != null)
                                                {
                                                    if (_current_cell != null)
                                                    {
                                                        _current_cell.Activate();
                                                        ((GridItemBase)_current_cell).Selected = true;
                                                    }
                                                    else
                                                    {
                                                        #region Sets correct cell as active

                                                        if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                        {
                                                            afterRow.Cells["LeveringsDato"].Activate();
                                                            ((GridItemBase)afterRow.Cells["LeveringsDato"]).Selected = true;
                                                        }
                                                        else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                        {
                                                            afterRow.Cells["LinieType"].Activate();
                                                            ((GridItemBase)afterRow.Cells["LinieType"]).Selected = true;
                                                        }
                                                        else
                                                        {
                                                            afterRow.Cells["VareNr"].Activate();
                                                            ((GridItemBase)afterRow.Cells["VareNr"]).Selected = true;
                                                        }
                                                        #endregion
                                                    }
                                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                }
                                            }
                                            #endregion                                      
                                        }
                                    }
                            }
                            catch (Exception eq)
                            {
                                // The error is logged together with the current time as text.
                                // Slashes and spaces become underscores and colons are removed, so
                                // the result depends on the current culture's date format.
                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "sales_order_form.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", eq, "");
                            }
                            break;
                        #endregion

                        #region Keys.Enter
                        // Enter and Tab share this case. With Shift held neither key is handled
                        // here, so Shift+Tab reaches the grid as usual.
                        case Keys.Enter:
                        case Keys.Tab:
                            if (e.Shift == false)
                            {
                                if (_current_cell != null)
                                {
                                    switch (_current_cell.Column.Key.ToLower())
                                    {
                                        #region Next cell by tab
                                        // In VareNr a changed value is validated first. If it
                                        // passes, both line types are refreshed:
                                        // _FakturaLineTypes_before from the first _line_list
                                        // entry, and _FakturaLineTypes_now from the LinieType
                                        // cell's display text, mapped back to the enum by its
                                        // description.
                                        case "varenr":
                                            if (_current_cell.DataChanged)
                                            {
                                                if (validate_cell_if_changed(true))
                                                {
                                                    _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType;
                                                    _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(((UltraGridBase)gridLines).ActiveRow.Cells["LinieType"].Text);

                                                    // Tekst and Bemærkning lines move on to the next
                                                    // cell only for Enter; a Tab is left to the grid,
                                                    // which moves by itself. Vare lines jump to the
                                                    // Betegnelse cell.
                                                    if (_FakturaLineTypes_now == FakturaLineTypes.Tekst ||
                                                            _FakturaLineTypes_now == FakturaLineTypes.Bemærkning)
                                                    {
                                                        if (e.KeyCode != Keys.Tab) GridFunction.select_next_cell_by_tab(gridLines, e, false); // press tab on moves cursor that click also
                                                    }
                                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                                    {
                                                        GridFunction.active_row_select_cell(gridLines, e, "Betegnelse");
                                                    }
                                                }
                                                else
                                                {
                                                    // When validation fails, a Tab is marked as handled
                                                    // so the grid does not move out of the cell. An
                                                    // Enter is left unhandled.
                                                    if (e.KeyCode == Keys.Tab) e.Handled = true;
                                                }
                                            }
                                            else
                                            {
                                                // An unchanged VareNr is still validated, but the
                                                // line types are not read again, so the move uses
                                                // _FakturaLineTypes_now as it stood before this key.
                                                if (_current_cell.DataChanged == false)
                                                {
                                                    if (validate_cell_if_changed(true))
                                                    {
                                                        if (_FakturaLineTypes_now == FakturaLineTypes.Tekst ||
                                                            _FakturaLineTypes_now == FakturaLineTypes.Bemærkning)
                                                        {
                                                            if (e.KeyCode != Keys.Tab) GridFunction.select_next_cell_by_tab(gridLines, e, false); // press tab on moves cursor that click also
                                                        }
                                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                                        {
                                                            GridFunction.active_row_select_cell(gridLines, e, "Betegnelse");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (e.KeyCode == Keys.Tab) e.Handled = true;
                                                    }
                                                }
                                            }
                                            break;
                                        // LeveringsDato is validated with false as the argument,
                                        // unlike the other columns. An unchanged date does nothing
                                        // here, so the key goes on to the grid.
                                        case "leveringsdato":
                                            if (_current_cell.DataChanged)
                                            {
                                                if (validate_cell_if_changed(false))
                                                {
                                                    if (e.KeyCode != Keys.Tab) GridFunction.select_next_cell_by_tab(gridLines, e, false); // press tab on moves cursor that click also
                                                }
                                                else
                                                {
                                                    if (e.KeyCode == Keys.Tab) e.Handled = true;
                                                }
                                            }
                                            break;
                                        // A valid change in LinieType refreshes both line types.
                                        // Tekst and Bemærkning move on to the next cell for Enter.
                                        case "linietype":
                                            if (_current_cell.DataChanged)
                                            {
                                                if (validate_cell_if_changed(true))
                                                {
                                                    _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType;
                                                    _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(((UltraGridBase)gridLines).ActiveRow.Cells["LinieType"].Text);

                                                    if (_FakturaLineTypes_now == FakturaLineTypes.Tekst ||
                                                            _FakturaLineTypes_now == FakturaLineTypes.Bemærkning)
                                                    {
                                                        if (e.KeyCode != Keys.Tab) GridFunction.select_next_cell_by_tab(gridLines, e, false); // press tab on moves cursor that click also
                                                    }
                                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                                    {
                                                        ((UltraGridBase)gridLines).ActiveRow.Cells["VareNr"].Value = "";
                                                        ((UltraGridBase)gridLines).ActiveRow.Cells["Betegnelse"].Value = "";
                                                        // On a switch to Vare, VareNr and Betegnelse were
                                                        // just emptied before the move to Betegnelse, so no
                                                        // text from the old line type stays on the item
                                                        // line.
                                                        GridFunction.active_row_select_cell(gridLines, e, "Betegnelse");
                                                    }
                                                }
                                                else
                                                {
                                                    if (e.KeyCode == Keys.Tab) e.Handled = true;
                                                }
                                            }
                                            else
                                            {
                                                // An unchanged LinieType is validated and then moves
                                                // on like any other cell.
                                                if (_current_cell.DataChanged == false)
                                                {
                                                    if (validate_cell_if_changed(true))
                                                    {
                                                        if (e.KeyCode != Keys.Tab) GridFunction.select_next_cell_by_tab(gridLines, e, false); // press tab on moves cursor that click also
                                                    }
                                                    else
                                                    {
                                                        if (e.KeyCode == Keys.Tab) e.Handled = true;
                                                    }
                                                }
                                            }
                                            break;
                                        // Other columns simply move on, except the column named by
                                        // last_line_col. On the last visible row that column
                                        // queues Down, which goes through this handler's Down case
                                        // and can add a new line there.
                                        default:
                                            if (_current_cell.Column.Key.ToLower() == last_line_col.ToLower())
                                            {
                                                if (((UltraGridBase)gridLines).DisplayLayout.ActiveRow.VisibleIndex == ((UltraGridBase)gridLines).DisplayLayout.Rows.VisibleRowCount - 1)// if is at last row, as in at the new line
                                                    SendKeys.Send("{DOWN}");// next new line
                                                else
                                                {
                                                    if (e.KeyCode != Keys.Tab) GridFunction.select_next_cell_by_tab(gridLines, e, false); // press tab on moves cursor that click also
                                                }
                                            }
                                            else
                                            {
                                                if (e.KeyCode != Keys.Tab) GridFunction.select_next_cell_by_tab(gridLines, e, false); // press tab on moves cursor that click also
                                            }
                                            break;
                                        #endregion
                                    }
                                }
                                else
                                {
                                    // With no recorded cell but an active row, the row gets the
                                    // setting-driven starting cell and edit mode, so Enter or Tab
                                    // lands in a usable field.
                                    if (((UltraGridBase)gridLines).ActiveRow != null)
                                    {
                                        var afterRow = ((UltraGridBase)gridLines).ActiveRow;
                                        afterRow.Activate();
                                        ((GridItemBase)afterRow).Selected = true;

                                        // select cell
                                        if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                        {
                                            afterRow.Cells["LeveringsDato"].Activate();
                                            ((GridItemBase)afterRow.Cells["LeveringsDato"]).Selected = true;
                                        }
                                        else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                        {
                                            afterRow.Cells["LinieType"].Activate();
                                            ((GridItemBase)afterRow.Cells["LinieType"]).Selected = true;
                                        }
                                        else
                                        {
                                            afterRow.Cells["VareNr"].Activate();
                                            ((GridItemBase)afterRow.Cells["VareNr"]).Selected = true;
                                        }
                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    }

                                }
                            }
                            break;
                        #endregion

                        #region Keys.Down
                        // Down either opens a new line from the last row or commits a valid edit
                        // and moves one row down. Errors in this case are logged with the recorded
                        // cell's details.
                        case Keys.Down:
                            try
                            {
                                bool b_update = false;
                                if (((UltraGridBase)gridLines).ActiveRow != null)
                                {
                                    if (_current_cell != null)
                                    {
                                        // In an open drop-down list, Down is left to the list so
                                        // it moves through the items.
                                        if (gridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList && gridLines.ActiveCell.DroppedDown)
                                            e.Handled = false;
                                        else
                                        {
                                            b_update = false;

                                            // insert direct when focus is at the new line as default row
                                            if (((UltraGridBase)gridLines).DisplayLayout.ActiveRow.VisibleIndex == ((UltraGridBase)gridLines).DisplayLayout.Rows.VisibleRowCount - 1)// if is at last row, as in at the new line
                                            {
                                                if (((UltraGridBase)gridLines).ActiveRow != null)
                                                {
                                                    // On the last visible row a new line is added only
                                                    // when the current line has content. Tekst and
                                                    // Bemærkning need a VareNr on the first _line_list
                                                    // entry, and Vare needs a Betegnelse. Without that
                                                    // content Down is swallowed and the caret stays put.
                                                    // Any other line type leaves the key to the grid.
                                                    if (_FakturaLineTypes_now == FakturaLineTypes.Tekst ||
                                                        _FakturaLineTypes_now == FakturaLineTypes.Bemærkning)
                                                    {
                                                        if (_line_list[0].VareNr != "")
                                                        {
                                                            if (((UltraGridBase)gridLines).ActiveRow.DataChanged)
                                                            {
                                                                b_update = validate_cell_if_changed(true);
                                                                if (b_update) ((UltraGridBase)gridLines).UpdateData();
                                                            }
                                                            else b_update = true;

                                                            // A changed row must pass validation before
                                                            // UpdateData commits it, and an unchanged row counts
                                                            // as valid. Then a new line is added, edit mode is
                                                            // opened and Enter is queued.
                                                            if (b_update)
                                                            {
                                                                InsertNewRowIntoGrid();
                                                                gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                                SendKeys.Send("{ENTER}");
                                                                e.Handled = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            e.Handled = true;
                                                        }
                                                    }
                                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                                    {
                                                        if (_line_list[0].Betegnelse != "")
                                                        {
                                                            if (((UltraGridBase)gridLines).ActiveRow.DataChanged)
                                                            {
                                                                b_update = validate_cell_if_changed(true);
                                                                if (b_update) ((UltraGridBase)gridLines).UpdateData();
                                                            }
                                                            else b_update = true;

                                                            if (b_update)
                                                            {
                                                                InsertNewRowIntoGrid();
                                                                gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                                SendKeys.Send("{ENTER}");
                                                                e.Handled = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            e.Handled = true;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // On any other row a valid edit is committed. The
                                                // caret then steps one cell back and one row down,
                                                // and edit mode is opened again. If validation
                                                // fails, Handled stays false and the grid handles
                                                // Down itself.
                                                if (((UltraGridBase)gridLines).ActiveRow != null)
                                                {
                                                    if (((UltraGridBase)gridLines).ActiveRow.DataChanged)
                                                    {
                                                        b_update = validate_cell_if_changed(true);
                                                        if (b_update) ((UltraGridBase)gridLines).UpdateData();
                                                    }
                                                    else b_update = true; // go one down
                                                }

                                                if (b_update)
                                                {
                                                    gridLines.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                                                    gridLines.PerformAction(UltraGridAction.NextRow, false, false);
                                                    e.Handled = true;

                                                    gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception er)
                            {
                                // The log details list the recorded cell's column key, value, text
                                // and drop-down state, one per line. With no recorded cell this
                                // part is empty.
                                string exSt = "";
                                if (_current_cell != null)
                                {
                                    exSt = "Column.Key: " + _current_cell.Column.Key + Environment.NewLine +
                                           "Value: " + _current_cell.Value + Environment.NewLine +
                                           "Text: " + _current_cell.Text + Environment.NewLine +
                                           "DroppedDown: " + _current_cell.DroppedDown + Environment.NewLine;
                                }
                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "sales_order_form.cs gridFakLin_KeyDown (#Keys.Down)", er, "_current_cell: " + Environment.NewLine + exSt);
                            }
                            break;
                        #endregion

                        #region Keys.Up
                        // Up commits a valid change and moves one row up. On the last visible row
                        // it can instead drop an untouched new line.
                        case Keys.Up:
                            bool b_update2 = false;                            
                            if (((UltraGridBase)gridLines).ActiveRow != null)
                            {
                                if (_current_cell != null)
                                {
                                    // While the recorded cell's drop-down is open, nothing is done
                                    // here, so Up moves within the list.
                                    if (_current_cell.DroppedDown == false)
                                    {
                                        b_update2 = false;                                        
                                        if (((UltraGridBase)gridLines).ActiveRow.DataChanged)
                                        {
                                            b_update2 = validate_cell_if_changed(true);
                                            // On the last visible row, with a valid change and a
                                            // single line, a Tekst or Bemærkning line that has no
                                            // VareNr and id 0 is removed with
                                            // remove_tmp_row(true). Any other such line is
                                            // committed with UpdateData. b_update2 stays true in
                                            // both cases, so the move up still happens.
                                            if (((UltraGridBase)gridLines).DisplayLayout.ActiveRow.VisibleIndex == ((UltraGridBase)gridLines).DisplayLayout.Rows.VisibleRowCount - 1)// if is at last row, as in at the new line
                                            {
                                                if (b_update2)
                                                {
                                                    if (_line_list != null)
                                                    {
                                                        if (_line_list.Count() == 1)
                                                        {
                                                            if (_FakturaLineTypes_now == FakturaLineTypes.Tekst ||
                                                                _FakturaLineTypes_now == FakturaLineTypes.Bemærkning)
                                                            {
                                                                if (_line_list[0].VareNr == "" && _line_list[0].id == 0)
                                                                {
                                                                    remove_tmp_row(true);
                                                                }
                                                                else
                                                                {
                                                                    ((UltraGridBase)gridLines).UpdateData();
                                                                }
                                                            }
                                                            else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                                            {
                                                                ((UltraGridBase)gridLines).UpdateData();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // On other rows a valid change is committed before
                                                // the move.
                                                if (b_update2) ((UltraGridBase)gridLines).UpdateData();
                                            }
                                        }
                                        else
                                        {
                                            // An unchanged row can move up. When it is the only
                                            // line and has id 0, Escape is also queued.
                                            b_update2 = true; // go one up

                                            if (_line_list.Count == 1)
                                            {
                                                if (_line_list[0].id == 0)
                                                {
                                                    SendKeys.Send("{ESCAPE}");
                                                }
                                            }
                                        }

                                        if (b_update2)
                                        {
                                            // The move steps one cell back and then one row up,
                                            // and edit mode is opened again. Handled keeps the
                                            // grid from running its own Up handling on top.
                                            gridLines.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                                            gridLines.PerformAction(UltraGridAction.PrevRow, false, false);
                                            e.Handled = true;

                                            gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion

                        #region Keys.Left - Keys.Right
                        // Left and Right move between cells when the caret is at the edge of the
                        // text, all text is selected, or the cell is not being edited. Inside the
                        // text they move the caret.
                        case Keys.Left: case Keys.Right:
                            if (((UltraGridBase)gridLines).ActiveRow != null)
                            {
                                // With a row but no active cell, LeveringsDato is selected as the
                                // starting point, whatever the tab settings say.
                                if (gridLines.ActiveCell == null)
                                {
                                    GridFunction.select_cell(gridLines,
                                                             ((UltraGridBase)gridLines).ActiveRow.Cells["LeveringsDato"],
                                                             false);
                                }
                                else if (gridLines.ActiveCell != null)
                                {
                                    // Nothing moves unless the active cell passes
                                    // validate_cell_if_changed. A drop-down list cell then goes
                                    // straight to the previous or next cell.
                                    if (validate_cell_if_changed(true))
                                    {
                                        if (gridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList)
                                        {
                                            switch (e.KeyCode)
                                            {
                                                case Keys.Left: GridFunction.select_previous_cell_by_tab(gridLines, e, false); break;
                                                case Keys.Right: GridFunction.select_next_cell_by_tab(gridLines, e, false); break;
                                                default: e.Handled = false; break;// else --> selected and default no cursor push is made!
                                            }
                                        }
                                        else
                                        {
                                            // BEGIN OF - CURSOR KEYS RULES FOR WHEN EDIT AND SELECT CELL
                                            bool CELL_IS_IN_EDIT_MODE = false;
                                            bool ALL_TEXT_IS_SELECTED = false;
                                            bool CURSOR_IN_START = false;
                                            bool CURSOR_IN_END = false;

                                            bool CURSOR_IN_RETURN_MIN = false;

                                            // The trim counts measure leading and trailing spaces.
                                            // Example: the text "  ab " has length 5. Without
                                            // leading spaces it is 3 long, so left_text_trim_count
                                            // is 2; without trailing spaces it is 4 long, so
                                            // rigth_text_trim_count is 1. CURSOR_IN_START is then
                                            // true at SelStart 0 or 2, and CURSOR_IN_END at
                                            // SelStart 5 or 4.
                                            int left_text_trim_count = 0;
                                            int rigth_text_trim_count = 0;
                                            // CELL_IS_IN_EDIT_MODE is set only in the else branch,
                                            // that is when the cell is not in edit mode. When it
                                            // is set, Left and Right leave the cell.
                                            if (gridLines.ActiveCell.IsInEditMode)
                                            {
                                                left_text_trim_count = gridLines.ActiveCell.Text.Length - gridLines.ActiveCell.Text.TrimStart(' ').Length;
                                                rigth_text_trim_count = gridLines.ActiveCell.Text.Length - gridLines.ActiveCell.Text.TrimEnd(' ').Length;

                                                // ALL_TEXT_IS_SELECTED needs the selection to cover
                                                // the whole text, and the text must not be empty. An
                                                // empty cell never counts as fully selected.
                                                if (gridLines.ActiveCell.IsInEditMode)
                                                {
                                                    if (gridLines.ActiveCell.SelLength == gridLines.ActiveCell.Text.Length && String.IsNullOrEmpty(gridLines.ActiveCell.Text) == false)
                                                        ALL_TEXT_IS_SELECTED = true;
                                                }
                                                
                                                if (gridLines.ActiveCell.SelStart == 0 || gridLines.ActiveCell.SelStart == left_text_trim_count)
                                                    CURSOR_IN_START = true;

                                                // Also true when the caret sits right after the last
                                                // non-space character.
                                                if ((gridLines.ActiveCell.SelStart == gridLines.ActiveCell.Text.Length || gridLines.ActiveCell.SelStart == gridLines.ActiveCell.Text.Length - rigth_text_trim_count))
                                                    CURSOR_IN_END = true;

                                                if (ALL_TEXT_IS_SELECTED == false && CURSOR_IN_START == false && CURSOR_IN_END == false)
                                                    CURSOR_IN_RETURN_MIN = true;

                                                left_text_trim_count = gridLines.ActiveCell.Text.TrimStart(' ').Length;
                                                rigth_text_trim_count = gridLines.ActiveCell.Text.TrimEnd(' ').Length;
                                            }
                                            else
                                                CELL_IS_IN_EDIT_MODE = true;
                                            // END OF - CURSOR KEYS RULES FOR WHEN EDIT AND SELECT CELL


                                            switch (e.KeyCode)
                                            {
                                                #region Keys.Left
                                                // With all text selected, Left only collapses the
                                                // selection to the start. At the start of the text,
                                                // or outside edit mode, it goes to the previous
                                                // cell. Otherwise the caret moves one place left.
                                                case Keys.Left:
                                                    if (ALL_TEXT_IS_SELECTED)
                                                    {
                                                        gridLines.ActiveCell.SelStart = 0;
                                                        gridLines.ActiveCell.SelLength = 0;
                                                    }
                                                    else if (CURSOR_IN_START || CELL_IS_IN_EDIT_MODE)
                                                        GridFunction.select_previous_cell_by_tab(gridLines, e, false);
                                                    else
                                                        gridLines.ActiveCell.SelStart = gridLines.ActiveCell.SelStart - 1;
                                                    break;
                                                #endregion

                                                #region Keys.Right
                                                // With all text selected, Right puts the caret at
                                                // the end. At the end of the text, or outside edit
                                                // mode, the line types are refreshed: a Vare line in
                                                // Betegnelse stays on Betegnelse through
                                                // active_row_select_cell, and other cells move to
                                                // the next cell. In the middle of the text the key
                                                // is left to the editor.
                                                case Keys.Right:
                                                    if (ALL_TEXT_IS_SELECTED)
                                                        gridLines.ActiveCell.SelStart = gridLines.ActiveCell.Text.Length;
                                                    else if (CURSOR_IN_END || CELL_IS_IN_EDIT_MODE)
                                                    {
                                                        _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType;
                                                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(((UltraGridBase)gridLines).ActiveRow.Cells["LinieType"].Text);

                                                        if (_FakturaLineTypes_now == FakturaLineTypes.Vare && _current_cell.Column.Key.ToLower() == "betegnelse")
                                                        {
                                                            GridFunction.active_row_select_cell(gridLines, e, "Betegnelse");
                                                        }
                                                        else
                                                            GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                                    }
                                                    else
                                                        e.Handled = false;
                                                    break;
                                                #endregion

                                                default: e.Handled = false; break;// else --> selected and default no cursor push is made!
                                            }                                            
                                        }     
                                    }
                                }
                                else e.Handled = false;// its some times an empty cells witch is not posible to navigate normaly!
                            }
                            break;
                        #endregion

                        #region Keys.M
                        // M in a price column: with Ctrl it reprices the line from measurements
                        // entered in the size dialog. Without Ctrl the M passes on, but the two
                        // handlers are still detached and attached again around it.
                        case Keys.M:
                            #region Make split row calc

                            // The price columns are matched against _current_cell's column key as
                            // written, so case matters.
                            string[] price_columns = new[] { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" };
                            if (price_columns.Any(x => x == _current_cell.Column.Key))
                            {
                                // Active cell
                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);// remove
                                // AfterCellUpdate and InitializeRow are detached during the
                                // repricing, so the cell writes below do not start their own
                                // recalculation. Both are re-attached after the block, even when
                                // Ctrl was not held or the dialog was cancelled, and also if an
                                // exception occurs.
                                gridLines.InitializeRow -= grid_sales_lines_InitializeRow;// remove                                

                                try
                                {
                                if (e.Control)
                                {
                                    Calc_price_on_size calc_price_on_size = new Calc_price_on_size();
                                    // The dialog opens with its length box focused. Only an OK
                                    // result changes anything.
                                    calc_price_on_size.ActiveControl = calc_price_on_size.tbx_length;
                                    DialogResult result = calc_price_on_size.ShowDialog();

                                    if (result == DialogResult.OK)
                                    {
                                        // GetVaren looks up the item by the line's VareNr in the
                                        // first table of GlobalVar._dsStaticVare. The three prices
                                        // and the unit used below are read from that row.
                                        DataRow _order_item_row = GetVaren(Convert.ToString(((UltraGridBase)gridLines).ActiveRow.Cells["VareNr"].Value), GlobalVar._dsStaticVare.Tables[0]);

                                        int cal_type = -1;
                                        // cal_type stays -1 when the dialog has no choice, and
                                        // becomes 0 if the choice does not parse. At -1 neither
                                        // case of the switch runs and the cells keep their prices,
                                        // but the line totals are still recalculated and saved
                                        // below.
                                        if (calc_price_on_size.rdo_calc_type.Value != null) int.TryParse(Convert.ToString(calc_price_on_size.rdo_calc_type.Value), out cal_type);

                                        decimal width = 0;
                                        // Width and length end up 0 when a box is empty or not a
                                        // number. A 0 in either box gives an area of 0, while the
                                        // perimeter is 0 only when both boxes are 0.
                                        if (calc_price_on_size.tbx_width.Value != null) decimal.TryParse(Convert.ToString(calc_price_on_size.tbx_width.Value), out width);
                                        decimal length = 0;
                                        if (calc_price_on_size.tbx_length.Value != null) decimal.TryParse(Convert.ToString(calc_price_on_size.tbx_length.Value), out length);
                                        string get_Betegnelse = ((UltraGridBase)gridLines).ActiveRow.Cells["Betegnelse"].Text;
                                        
                                        decimal cal_price_tmp = 0;
                                        // Each price is read through Convert.ToString and
                                        // TryParse, so a DBNull or non-numeric value leaves that
                                        // price at 0. StdKostDiscount feeds list_price, StdKost
                                        // feeds VareKøbsPris and StdSalg feeds Pris.
                                        if (_order_item_row["StdKostDiscount"] != null) decimal.TryParse(Convert.ToString(_order_item_row["StdKostDiscount"]), out cal_price_tmp);
                                        decimal cal_min_price_tmp = 0;
                                        if (_order_item_row["StdKost"] != null) decimal.TryParse(Convert.ToString(_order_item_row["StdKost"]), out cal_min_price_tmp);
                                        decimal cal_sale_price_tmp = 0;
                                        if (_order_item_row["StdSalg"] != null) decimal.TryParse(Convert.ToString(_order_item_row["StdSalg"]), out cal_sale_price_tmp);

                                        string use_enhed_str = "";
                                        if (_order_item_row["Enhedsalg"] != null) use_enhed_str = Convert.ToString(_order_item_row["Enhedsalg"]);

                                        string set_get_Betegnelse = "";
                                        decimal new_cal_price = 0;
                                        decimal new_cal_min_price = 0;
                                        decimal new_cal_sale_price = 0;

                                        switch (cal_type)
                                        {
                                            case 0:
                                                #region cal_type 0 = omkreds
                                                // Case 0 multiplies each price by the perimeter, 2 ×
                                                // length + 2 × width. Example: width 2 and length 3
                                                // give 10, so a StdSalg of 4.5 gives a Pris of 45.
                                                // The three prices are rounded to 5 decimals with
                                                // halves away from zero. Betegnelse gets a new line
                                                // with the width and the length, each followed by
                                                // the item's unit.
                                                decimal get_sum_cal_avance0 = (length * 2) + (width * 2);
                                                set_get_Betegnelse = get_Betegnelse + Environment.NewLine + "Mål:" + width + " " + use_enhed_str + " x " + length + " " + use_enhed_str;
                                                new_cal_price = cal_price_tmp * get_sum_cal_avance0;
                                                new_cal_min_price = cal_min_price_tmp * get_sum_cal_avance0;
                                                new_cal_sale_price = cal_sale_price_tmp * get_sum_cal_avance0;

                                                // update grid                                            
                                                ((UltraGridBase)gridLines).ActiveRow.Cells["Betegnelse"].Value = set_get_Betegnelse;                                                
                                                ((UltraGridBase)gridLines).ActiveRow.Cells["list_price"].Value = Math.Round(new_cal_price, 5, MidpointRounding.AwayFromZero);
                                                ((UltraGridBase)gridLines).ActiveRow.Cells["VareKøbsPris"].Value = Math.Round(new_cal_min_price, 5, MidpointRounding.AwayFromZero);
                                                ((UltraGridBase)gridLines).ActiveRow.Cells["Pris"].Value = Math.Round(new_cal_sale_price, 5, MidpointRounding.AwayFromZero);
                                                #endregion
                                                break;
                                            case 1:
                                                #region cal_type 1 = areal
                                                // Case 1 multiplies by the area, length × width.
                                                // Width 2 and length 3 give 6, so a StdSalg of 4.5
                                                // gives a Pris of 27. These prices are written
                                                // without rounding, and the added Betegnelse line
                                                // shows only the area and the unit.
                                                decimal get_sum_cal_avance1 = length * width;
                                                set_get_Betegnelse = get_Betegnelse + Environment.NewLine + "Mål:" + (width * length) + " " + use_enhed_str;
                                                new_cal_price = cal_price_tmp * get_sum_cal_avance1;
                                                new_cal_min_price = cal_min_price_tmp * get_sum_cal_avance1;
                                                new_cal_sale_price = cal_sale_price_tmp * get_sum_cal_avance1;

                                                // update grid                                            
                                                ((UltraGridBase)gridLines).ActiveRow.Cells["Betegnelse"].Value = set_get_Betegnelse;
                                                ((UltraGridBase)gridLines).ActiveRow.Cells["list_price"].Value = new_cal_price;
                                                ((UltraGridBase)gridLines).ActiveRow.Cells["VareKøbsPris"].Value = new_cal_min_price;
                                                ((UltraGridBase)gridLines).ActiveRow.Cells["Pris"].Value = new_cal_sale_price;
                                                #endregion
                                                break;
                                        }

                                        // update orderline                                    
                                        int get_order_item_id = -1;
                                        // The line's Id cell picks out the matching table row. If
                                        // the cell is empty or not a number, int.TryParse sets
                                        // get_order_item_id to 0.
                                        int.TryParse(Convert.ToString(((UltraGridBase)gridLines).ActiveRow.Cells["Id"].Value), out get_order_item_id);

                                        List<sales_line_class.sales_line_data> active_grid_list = null;
                                        // make_sales_line_data_list_from_table, called with the
                                        // id, builds the list used for the recalculation. Its
                                        // first entry is treated as the edited line.
                                        active_grid_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], get_order_item_id);
                                        // The line total is computed first, then the excise total
                                        // using the first head entry, then the VAT total. All
                                        // three work on the same list entry.
                                        order_calculate.calc_sales_line_total(active_grid_list[0]);                                        
                                        order_calculate.calc_sales_line_excise_total(_head_list[0], active_grid_list[0]);
                                        order_calculate.calc_sales_line_vat_total(active_grid_list[0],true);

                                        // buttom update
                                        DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                        // The table position of the binding source's current row
                                        // is stored in _row_index. It marks the row that receives
                                        // the recalculated values.
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

                                        // The row is saved straight to the database with
                                        // DoUpdate_WOC, keyed on id, only when
                                        // update_datatable_from_sales_line_list reports success.
                                        // The save uses a connection opened just for it.
                                        if (list_converter.update_datatable_from_sales_line_list(active_grid_list, _ds_lines, _line_table_name, _row_index))
                                        {
                                            using (db_conn conn = new db_conn(this.Name))
                                            {
                                                // save posten
                                                ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", conn.cn);
                                            }
                                        }
                                    }

                                    // The dialog is disposed whether it was confirmed or
                                    // cancelled.
                                    calc_price_on_size.Dispose();
                                }
                                }
                                finally
                                {
                                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);//remember to restor eventhanders
                                gridLines.InitializeRow += grid_sales_lines_InitializeRow;// restore
                                }
                            }
                            #endregion
                            break;
                        #endregion

                        #region default
                        // Of the remaining keys, only Ctrl+Shift in a price column does anything:
                        // a calculator popup edits the cell's value.
                        default:
                            if (_current_cell != null)
                            {
                                // Holding Ctrl and then pressing Shift gives KeyCode ShiftKey with
                                // Control set, which is the combination checked here.
                                if (e.Control && e.KeyCode == Keys.ShiftKey)
                                {
                                    #region Calculator on price cell

                                    string[] calc_columns = new[] { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" };
                                    if (calc_columns.Any(x => x == _current_cell.Column.Key))
                                    {
                                        decimal get_price_value = 0.00M;
                                        // The value is read from the cell's displayed text first.
                                        // If that gives 0, which is also the result of a failed
                                        // parse, Value is tried instead.
                                        decimal.TryParse(_current_cell.Text, out get_price_value);
                                        if (get_price_value == 0) decimal.TryParse(_current_cell.Value.ToString(), out get_price_value);

                                        string set_new_price_value_str = "";
                                        decimal set_new_price_value = 0.00M; 

                                        // Popup
                                        Landaro.Functions.Landaro_calculator _test = new Landaro.Functions.Landaro_calculator();
                                        // The calculator is given the value only when it is not
                                        // zero, formatted with GlobalVar.use_decimals_format. A
                                        // zero value is not passed to it.
                                        if (get_price_value != 0.00M) _test.ultraCalculator1.ParseString(get_price_value.ToString(GlobalVar.use_decimals_format));
                                        _test.ShowDialog();
                                        if (_test.DialogResult == DialogResult.OK)
                                        {
                                            // On OK the calculator's display value is formatted
                                            // and parsed back. If that text does not parse,
                                            // set_new_price_value is 0, and 0 is written to the
                                            // cell.
                                            set_new_price_value_str = _test.ultraCalculator1.DisplayValue.ToString(GlobalVar.use_decimals_format);

                                            decimal.TryParse(set_new_price_value_str, out set_new_price_value); 
                                            _current_cell.Value = set_new_price_value;
                                        }
                                        // The calculator form is disposed after either result.
                                        _test.Dispose();
                                    }
                                    #endregion
                                }
                            }
                            break;
                        #endregion
                    }
                }
            }
            catch (Exception ex2)
            {
                // Any exception not caught inside a case ends up here and is logged with the
                // "#FULL" tag. The handler then returns normally.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "sales_order_form.cs grid_sales_lines_KeyDown(#FULL)", ex2, "");
            }
        }
    }
}
