/*
 * Handles key presses in the sales-line grid gridLines, choosing an action from the key and its
 * modifiers. Every action reads and writes form-level state it shares with the rest of the partial
 * class: the grid, the binding source _bs_lines over table _line_table_name in _ds_lines, the
 * cached lists _line_list and _head_list, and the line-type fields _FakturaLineTypes_before and
 * _FakturaLineTypes_now. Navigation keys pass the edited line through validate_cell_if_changed
 * before moving, and may add a blank line with InsertNewRowIntoGrid when leaving the last visible
 * row. Other keys open dialogs (long text, fixed texts, value list, size price, calculator) and
 * write their results into the active row. Shift+F2 inserts and renumbers lines in the database
 * and then rebinds the grid, and errors are logged through Log_files.Error_log_email instead of
 * being shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;

using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;

using ToolLib;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using SplashScreen;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {
        /// <summary>
        /// Runs for each KeyDown in gridLines. The cell that is active when the key arrives is
        /// stored in _current_cell before any branch runs, because several branches move the active
        /// cell and then still need the column of the cell the key was pressed in. Branches that
        /// have no try of their own end in the outer catch, so an exception is logged and the key
        /// press ends without an error dialog.
        /// </summary>
        private void grid_sales_lines_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Checked is a bool, so its text always parses back, and visible ends up equal to
                // rbNotDetailInvoice.Checked. While that button is checked, the whole handler is
                // skipped and every key goes to the grid's own handling.
                bool visible = false;
                bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out visible);
                if (!visible)
                {

                    // _current_cell is a field shared with other methods, so it is cleared first
                    // on every key press; a cell from an earlier key press can then never be taken
                    // for the current one when no cell is active now.
                    _current_cell = null;
                    if (gridLines.ActiveCell != null)
                        _current_cell = gridLines.ActiveCell;

                    switch (e.KeyCode)
                    {
                        case Keys.Escape:
                            #region Keys.Escape
                            // Escape only acts on a row with unsaved edits. For an unchanged row,
                            // or with no active row, the key goes on to the grid's own handling.
                            if (gridLines.ActiveRow != null)
                            {
                                if (gridLines.ActiveRow.DataChanged)
                                {
                                    // AfterCellUpdate is detached while remove_tmp_row(true) drops
                                    // the edits and the focus is restored, so those cell changes
                                    // do not run the update handler. It is attached again at the
                                    // end of this block. After the removal the grid may be empty
                                    // or have no active row, and the branches below handle each
                                    // case.
                                    gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                    remove_tmp_row(true);

                                    #region 1 DatgaGridView is Empty
                                    // When removing the row leaves no rows at all, a fresh line is
                                    // inserted at once so there is always a line to type in.
                                    if (gridLines.Rows.Count == 0)
                                    {
                                        InsertNewRowIntoGrid();


                                        // Set Edit Mode
                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);

                                        // SendKeys.Send only queues the Enter key; it reaches the
                                        // focused grid after this handler has returned, when the
                                        // new row is already in edit mode.
                                        SendKeys.Send("{ENTER}");
                                    }
                                    #endregion
                                    #region 2 DatgaGridView is Not Empty
                                    else if (gridLines.Rows.Count > 0)
                                    {
                                        if (gridLines.ActiveRow != null)
                                        {
                                            if (_current_cell != null)
                                            {
                                                // The cell in the column that was active before
                                                // Escape is activated and selected again, so after
                                                // the edits are dropped the focus stays in the same
                                                // column of the row, and edit mode is entered there.
                                                gridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                                gridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                                gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                            }
                                        }
                                        else
                                        {
                                            // With no active row left, the binding source's
                                            // current item shows which line to return to. Its
                                            // index in the table is stored in _row_index and used
                                            // directly as the grid row index, so this step relies
                                            // on the grid listing its rows in table order.
                                            System.Data.DataRow currdr = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(currdr);

                                            gridLines.Rows[_row_index].Activate();
                                            gridLines.ActiveRow.Selected = true;

                                            if (gridLines.ActiveRow != null)
                                            {
                                                if (_current_cell != null)
                                                {
                                                    gridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                                    gridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                                    gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                                }
                                            }
                                        }
                                    }
                                    #endregion

                                    // The update handler is attached again only here, after the
                                    // focus has been restored, so the reactivation and edit mode
                                    // above do not fire it.
                                    gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                }
                            }
                            #endregion
                            break;
                        case Keys.N:
                            #region Keys.N
                            if (e.Control == true)
                            {
                                if (_current_cell != null)
                                {
                                    if (gridLines.ActiveRow != null)
                                    {
                                        if (gridLines.ActiveCell != null)
                                        {
                                            // Ctrl+N only opens the long-text editor in the two
                                            // free-text columns Betegnelse and note.
                                            // SuppressKeyPress stops the N from also being typed
                                            // into the cell.
                                            if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note")
                                            {
                                                bool flag_take_value = false;
                                                e.SuppressKeyPress = true;

                                                // The popup gets the column key and returns the
                                                // edited text. The result is compared with the value
                                                // cached in the first entry of _line_list, and the
                                                // cell is written only when they differ, so closing
                                                // the editor with the text unchanged leaves the row
                                                // unmodified.
                                                string res = longtext_dialog_popup(_current_cell.Column.Key);

                                                if (_current_cell.Column.Key.ToLower() == "betegnelse")
                                                {

                                                    if (res != _line_list[0].Betegnelse)
                                                    {
                                                        gridLines.ActiveRow.Cells["Betegnelse"].Value = res;
                                                        flag_take_value = true;
                                                    }
                                                }
                                                else if (_current_cell.Column.Key.ToLower() == "note")
                                                {

                                                    if (res != _line_list[0].note)
                                                    {
                                                        gridLines.ActiveRow.Cells["note"].Value = res;
                                                        flag_take_value = true;
                                                    }
                                                }

                                                // After the text is taken, the next step depends on
                                                // the line type: item and comment lines tab on to
                                                // the next cell, while account lines go to the same
                                                // column of the next row.
                                                if (_FakturaLineTypes_now == FakturaLineTypes.Item || _FakturaLineTypes_now == FakturaLineTypes.Comment)
                                                {
                                                    GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                                }
                                                else if (_FakturaLineTypes_now == FakturaLineTypes.Account)
                                                {
                                                    // Sees if the record is last row 

                                                    // if this record doesn't exist  then create a new row to beyond   
                                                    if (gridLines.DisplayLayout.ActiveRow.VisibleIndex == gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                                    {
                                                        // On the last visible row of an account line,
                                                        // UpdateData commits the pending edit before
                                                        // InsertNewRowIntoGrid appends the blank line the
                                                        // move below can go to.
                                                        gridLines.UpdateData();
                                                        InsertNewRowIntoGrid();
                                                        // Set Edit Mode
                                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }

                                                    // select_next_row moves down one row and
                                                    // active_row_select_cell then picks the column the
                                                    // key was pressed in; for example, Ctrl+N in
                                                    // Betegnelse of row 3 ends in Betegnelse of row 4.
                                                    GridFunction.select_next_row(gridLines, e);
                                                    GridFunction.active_row_select_cell(gridLines, e, _current_cell.Column.Key.ToLower());

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                            break;
                        case Keys.F:
                            #region Keys.F  
                            if (e.Control == true)
                            {
                                if (_current_cell != null)
                                {
                                    if (gridLines.ActiveRow != null)
                                    {
                                        if (gridLines.ActiveCell != null)
                                        {
                                            // Ctrl+F also runs only in Betegnelse or note; the key
                                            // press is suppressed so no F is typed into the cell.
                                            if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note")
                                            {

                                                e.SuppressKeyPress = true;

                                                // The database connection is opened only for the
                                                // fixed-text lookup, and the using block closes it
                                                // after the search dialog has returned.
                                                using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn(this.Name))
                                                {
                                                    #region Faste tekster
                                                    // A small wait form is shown while the fixed texts
                                                    // load, then closed and disposed before the search
                                                    // dialog opens.
                                                    this._runWaitForm = new SplashScreen.CWaitFormSmall();

                                                    this._runWaitForm.Show();
                                                    this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                                    this._runWaitForm.settext1("Indlæser.. [ Faste tekster ]..", 500);
                                                    // Get_form_fixed_texts reads the text table through
                                                    // the connection's data adapter; the table is handed
                                                    // as it is to the search dialog.
                                                    DataTable dtfixed_text = Landaro.DAL.db_text_archiv_func.Get_form_fixed_texts(2, dbc.da);
                                                    this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                                                    this._runWaitForm.CloseWaitForm(200);
                                                    this._runWaitForm.Dispose();
                                                    #endregion

                                                    DialogResult dlres = DialogResult.None;
                                                    // search_of_fixed_text reports how its dialog ended
                                                    // through the ref argument dlres. The returned text
                                                    // is used only when that result is OK and the text
                                                    // is not empty.
                                                    string res = Landaro.Functions.F5_search.search_of_fixed_text(dtfixed_text, "", ref dlres, "Text");
                                                    if (dlres == DialogResult.OK)
                                                    {
                                                        if (res != "")
                                                        {

                                                            // The chosen text always goes into Betegnelse, also
                                                            // when Ctrl+F was pressed in note. Value is an
                                                            // object, so += concatenates strings: a Betegnelse
                                                            // of "Pipe" and the choice "Fitted" give "Pipe", a
                                                            // line break, then "Fitted"; an empty cell ends up
                                                            // starting with a line break.
                                                            gridLines.ActiveRow.Cells["Betegnelse"].Activate();
                                                            gridLines.ActiveRow.Cells["Betegnelse"].Value += Environment.NewLine + res;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                            break;
                        case Keys.F2:
                            #region Keys.F2 Insert new line below the active line
                            // Shift+F2 inserts a new line directly after the line whose number is
                            // in the first entry of _line_list. It runs only when that entry has a
                            // database id above zero and the active row is not the last visible
                            // one; at the last row the key does nothing here.
                            if (e.Shift)
                            {
                                if (_line_list != null)
                                {
                                    if (_line_list[0].id > 0)
                                    {
                                        if (gridLines.DisplayLayout.ActiveRow.VisibleIndex != gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn(this.Name))
                                            {
                                                // headDate starts as the year-2000 marker and keeps
                                                // it when there is no head or the head has no
                                                // delivery date; the date choice below treats year
                                                // 2000 as a date that is not set.
                                                DateTime headDate = new DateTime(2000, 1, 1);
                                                if (_head_list != null)
                                                    headDate = _head_list[0].LeveringsDato.HasValue ? _head_list[0].LeveringsDato.Value : new DateTime(2000, 1, 1);

                                                // currentLineNr is the insert point. nextLineNr
                                                // counts up from it, so the new line gets
                                                // currentLineNr + 1 and each later line gets one
                                                // more than the number handed out before it.
                                                short currentLineNr = _line_list[0].LinieNr;
                                                short nextLineNr = _line_list[0].LinieNr;
                                                // allLines is built from the grid's table, and the
                                                // loop uses its index i also as the table row index,
                                                // so the list and the table have to be in the same
                                                // row order.
                                                List<sales_line_class.sales_line_data> allLines = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
                                                int _activate_this_row = 0;
                                                // _line_list_insert_in_list collects every line in
                                                // its new order, the new line included, and is shown
                                                // in samle_items at the end.
                                                _line_list_insert_in_list = new List<sales_line_class.sales_line_data>();

                                                if (allLines != null && _head_list != null)
                                                {
                                                    // All grid events are switched off during the insert
                                                    // and renumbering, so row changes do not trigger
                                                    // validation or recalculation part way through. They
                                                    // are switched back on after the loop, also when an
                                                    // exception occurs in it.
                                                    GridEventManager eventManager = gridLines.EventManager;
                                                    if (eventManager.AllEventsEnabled)
                                                        eventManager.AllEventsEnabled = false;

                                                    try
                                                    {
                                                    for (int i = 0; i < allLines.Count; i++)
                                                    {
                                                        if (allLines[i].LinieNr < currentLineNr)
                                                        {
                                                            _line_list_insert_in_list.Add(allLines[i]);
                                                        }
                                                        else if (allLines[i].LinieNr == currentLineNr)
                                                        {
                                                            _line_list_insert_in_list.Add(allLines[i]);

                                                            // newLine is the list copy of the row built below.
                                                            // new_product_to_list fills its defaults first; then
                                                            // the document fields are copied from the first head
                                                            // entry, with quantity 1, line type 1 and the
                                                            // current user and time for both creation and
                                                            // change.
                                                            sales_line_class.sales_line_data newLine = new sales_line_class.sales_line_data();
                                                            new_product_to_list(newLine);
                                                            nextLineNr++;
                                                            newLine.LinieNr = nextLineNr;
                                                            newLine.Company = GlobalVar.ActiveId;
                                                            newLine.BilagsType = 4;
                                                            newLine.BilagsNr = _head_list[0].BilagsNr;
                                                            newLine.LinieType = 1;
                                                            newLine.came_from = "";
                                                            newLine.c_date = DateTime.Now;
                                                            newLine.c_by = GlobalVar._CurrentUserId;
                                                            newLine.m_date = DateTime.Now;
                                                            newLine.m_by = GlobalVar._CurrentUserId;
                                                            newLine.FakHvd_id = _head_list[0].id;
                                                            newLine.TransaktionsArt = "F";
                                                            newLine.Dim = _head_list[0].Dim;
                                                            newLine.Antal = 1.00M;

                                                            // newRow gets the table defaults from InitNewRecord
                                                            // and then the same key fields as newLine, plus
                                                            // LevAntal set to 1.
                                                            DataRow newRow = _ds_lines.Tables[_line_table_name].NewRow();
                                                            NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], newRow);
                                                            newRow["Company"] = GlobalVar.ActiveId;
                                                            newRow["BilagsType"] = 4;
                                                            newRow["BilagsNr"] = _head_list[0].BilagsNr;
                                                            newRow["LinieNr"] = nextLineNr;
                                                            newRow["LinieType"] = 1;
                                                            newRow["Antal"] = 1.00M;
                                                            newRow["LevAntal"] = 1.00M;
                                                            newRow["came_from"] = "";
                                                            newRow["c_date"] = DateTime.Now;
                                                            newRow["c_by"] = GlobalVar._CurrentUserId;
                                                            newRow["m_date"] = DateTime.Now;
                                                            newRow["m_by"] = GlobalVar._CurrentUserId;
                                                            newRow["FakHvd_id"] = _head_list[0].id;
                                                            newRow["TransaktionsArt"] = "F";

                                                            // Year 2000 marks a date that is not set
                                                            DateTime lastLineDate = new DateTime(2000, 1, 1);
                                                            // The date "from the line above" is read from the
                                                            // active line, the row above the insert point; if it
                                                            // cannot be parsed, the 2000 marker is used.
                                                            if (gridLines.Rows.Count >= 1)
                                                            {
                                                                // Row i is the row of the line at the insert point,
                                                                // so its LeveringsDato is the date of the line
                                                                // directly above the new one. A DBNull value
                                                                // converts to an empty string, which fails to parse
                                                                // and yields the 2000 marker.
                                                                if (!DateTime.TryParse(Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["LeveringsDato"]), out lastLineDate))
                                                                    lastLineDate = new DateTime(2000, 1, 1);
                                                            }

                                                            // Date choice, in order: the line above's date when
                                                            // set_new_line_date_from_line_over is on and that
                                                            // date is set; else, when
                                                            // set_new_line_date_from_head is on, the head date,
                                                            // or today if the head date is the marker; else
                                                            // today. With both settings on and no date on the
                                                            // line above, the new line gets the head date.
                                                            if (Parameters.workorder_settings.set_new_line_date_from_line_over && lastLineDate.Year != 2000)
                                                                newRow["LeveringsDato"] = lastLineDate.Date;
                                                            else if (Parameters.workorder_settings.set_new_line_date_from_head)
                                                                newRow["LeveringsDato"] = headDate.Year != 2000 ? headDate : DateTime.Now.Date;
                                                            else
                                                                newRow["LeveringsDato"] = DateTime.Now.Date;

                                                            // The row is added and its index looked up, then
                                                            // AcceptChanges marks every row of the dataset
                                                            // Unchanged. set_datatable_from_sales_line_list then
                                                            // writes newLine's fields into the row at that
                                                            // index.
                                                            _ds_lines.Tables[_line_table_name].Rows.Add(newRow);
                                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(newRow);
                                                            _ds_lines.AcceptChanges();
                                                            list_converter.set_datatable_from_sales_line_list(newLine, _ds_lines, _line_table_name, _row_index);
                                                            // identification_id and line_action are set to 0 on
                                                            // the new row, and the second AcceptChanges marks
                                                            // those edits as accepted before DoInsert_WOC reads
                                                            // the row at _row_index.
                                                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = 0;
                                                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                                                            _ds_lines.AcceptChanges();

                                                            // DoInsert_WOC inserts the row over the open
                                                            // connection and returns its new id, which is stored
                                                            // on newLine. _activate_this_row keeps the new line
                                                            // number, so the line can be found again after the
                                                            // grid is reloaded below.
                                                            int newId = DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, dbc.cn);
                                                            _activate_this_row = nextLineNr;
                                                            newLine.id = newId;
                                                            _line_list_insert_in_list.Add(newLine);
                                                        }
                                                        else if (allLines[i].LinieNr > currentLineNr)
                                                        {
                                                            // A line after the insert point takes the next
                                                            // number in the list and in table row i. The table
                                                            // change is accepted and DoUpdate_WOC writes row i
                                                            // back keyed on id, so every shifted line is saved
                                                            // one at a time inside the loop.
                                                            nextLineNr++;
                                                            allLines[i].LinieNr = nextLineNr;
                                                            _line_list_insert_in_list.Add(allLines[i]);
                                                            _ds_lines.Tables[_line_table_name].Rows[i]["LinieNr"] = nextLineNr;
                                                            _ds_lines.Tables[_line_table_name].AcceptChanges();
                                                            DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", dbc.cn);
                                                        }
                                                    }

                                                    }
                                                    finally
                                                    {
                                                    if (!eventManager.AllEventsEnabled)
                                                        eventManager.AllEventsEnabled = true;
                                                    }

                                                    // Once the database holds the new numbering, the
                                                    // grid is rebuilt from scratch: a new binding source
                                                    // and dataset, DataSource cleared, and the lines
                                                    // read again from the database by the head id. For a
                                                    // head with id 0 the loaded rows are cleared, so the
                                                    // grid ends up empty.
                                                    _bs_lines = new BindingSource();
                                                    _ds_lines = new DataSet();
                                                    gridLines.DataSource = null;
                                                    _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, dbc.da);
                                                    if (_head_list[0].id == 0)
                                                        _dt_lines.Rows.Clear();
                                                    _ds_lines.Tables.Add(_dt_lines);
                                                    _ds_lines.AcceptChanges();

                                                    // The binding source points at the reloaded table by
                                                    // _line_table_name, and the grid is bound to that
                                                    // binding source.
                                                    _bs_lines.DataSource = _ds_lines;
                                                    _bs_lines.DataMember = _line_table_name;
                                                    gridLines.SetDataBinding(_bs_lines, "");

                                                    // The row to activate is found by comparing LinieNr
                                                    // as text with the new line number, for example "3"
                                                    // with "3". When that row exists but a filter hides
                                                    // it, no row is activated at all.
                                                    UltraGridRow rowToActivate = gridLines.Rows.Cast<UltraGridRow>()
                                                               .FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());

                                                    if (rowToActivate != null)
                                                    {
                                                        if (!rowToActivate.IsFilteredOut)
                                                        {
                                                            rowToActivate.Activate();
                                                            gridLines.ActiveRow.Selected = true;
                                                            ScrollRowToMiddle(gridLines.ActiveRow);
                                                            // The start cell follows the sales settings:
                                                            // LeveringsDato when linedate_field_tab is on, else
                                                            // LinieType when linetype_field_tab is on, else
                                                            // VareNr. The same three-way choice recurs in the
                                                            // F3, Shift+Tab and Shift+Enter branches.
                                                            if (Parameters.sales_settings.linedate_field_tab)
                                                            {
                                                                gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                                gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                            }
                                                            else if (Parameters.sales_settings.linetype_field_tab)
                                                            {
                                                                gridLines.ActiveRow.Cells["LinieType"].Activate();
                                                                gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                            }
                                                            else
                                                            {
                                                                gridLines.ActiveRow.Cells["VareNr"].Activate();
                                                                gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // When the new line is not found in the reloaded
                                                        // rows, the last row is activated instead, with the
                                                        // same choice of start cell.
                                                        if (gridLines.Rows.Count > 0)
                                                        {
                                                            gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                                                            if (Parameters.sales_settings.linedate_field_tab)
                                                            {
                                                                gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                                gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                            }
                                                            else if (Parameters.sales_settings.linetype_field_tab)
                                                            {
                                                                gridLines.ActiveRow.Cells["LinieType"].Activate();
                                                                gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                            }
                                                            else
                                                            {
                                                                gridLines.ActiveRow.Cells["VareNr"].Activate();
                                                                gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                            }
                                                        }
                                                    }
                                                }

                                                // samle_items is shown or hidden by
                                                // _help_grids_visible. Its DataSource is set to null
                                                // before the renumbered list is assigned, so the
                                                // control drops its old binding first.
                                                if (_help_grids_visible)
                                                    samle_items.Visible = true;
                                                else
                                                    samle_items.Visible = false;

                                                samle_items.DataSource = null;
                                                samle_items.DataSource = _line_list_insert_in_list;
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                            break;
                        case Keys.F5:

                            #region Keys.F5
                            // F5 is marked handled whenever a row and a cell are active, so the
                            // grid does not act on the key itself; only VareNr, Betegnelse,
                            // Lokation, LinieType and Dim open the value list of the active cell.
                            // With no active row or no active cell, a warning message box is shown
                            // instead.
                            if (gridLines.ActiveRow != null && _current_cell != null)
                            {
                                e.Handled = true;
                                if (_current_cell.Column.Key == "VareNr" || _current_cell.Column.Key == "Betegnelse" || _current_cell.Column.Key == "Lokation" ||
                                    _current_cell.Column.Key == "LinieType" || _current_cell.Column.Key == "Dim")
                                {
                                    ShowActiveCellValueList();
                                }
                            }
                            else
                            {
                                MessageBoxLandaro.Show("Ændrings advarsel!", "Linjer sendt til faktura,\nkan ikke ændres!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            #endregion

                            break;
                        case Keys.Delete:
                            #region Keys.Delete
                            // Ctrl+Delete with no other modifier first makes the active row, or
                            // the row of the active cell, selected and active, so the
                            // one-selected-row check below passes. A plain Delete skips this and
                            // reaches the same check, deleting only when exactly one row is
                            // already selected.
                            if (e.Modifiers == Keys.Control)
                            {
                                if (gridLines.ActiveRow != null)
                                {
                                    gridLines.ActiveRow.Selected = true;
                                    gridLines.ActiveRow.Activated = true;
                                }
                                else
                                {
                                    if (gridLines.ActiveCell != null)
                                    {
                                        gridLines.ActiveCell.Row.Selected = true;
                                        gridLines.ActiveCell.Row.Activated = true;
                                    }
                                }
                            }

                            // While a cell is in edit mode, the key is left to the editor, so
                            // Delete removes text rather than the line.
                            if (gridLines.ActiveCell != null &&
                                            gridLines.ActiveCell.IsInEditMode == true)
                            {
                                e.Handled = false;
                            }
                            else if (gridLines.ActiveRow != null &&
                                    gridLines.Selected.Rows.Count == 1)
                            {
                                // Set that we handled the KeyDown event
                                e.Handled = true;
                                // The key is marked handled so the grid does not also act on it,
                                // and the deletion is handed to DeleteKey_Pressed.
                                DeleteKey_Pressed(true);
                            }
                            else
                            {
                                // With no active row, or with none or several rows selected, a
                                // message box asks for the line to be fully selected and nothing
                                // is deleted.
                                MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            #endregion
                            break;
                        case Keys.F3:
                            #region Keys.F3
                            // F3 acts only when a cell is active and _line_list holds exactly one
                            // line. A null _line_list throws at the count check, and this case's
                            // own catch logs it.
                            try
                            {
                                //Activate or set the value into active cell        

                                if (_current_cell != null && _line_list.Count == 1)
                                {
                                    // A changed row must first pass validate_cell_if_changed and
                                    // have a VareNr; only then is its edit committed with
                                    // UpdateData.
                                    if (gridLines.ActiveRow.DataChanged)
                                    {

                                        if (validate_cell_if_changed(true))  // check the value in the record before new insert is saved
                                        {
                                            if (gridLines.ActiveRow.Cells["VareNr"] != null &&
                                                !string.IsNullOrEmpty(Convert.ToString(gridLines.ActiveRow.Cells["VareNr"].Value)))
                                            {
                                                string vareNr = Convert.ToString(gridLines.ActiveRow.Cells["VareNr"].Value);

                                                gridLines.UpdateData();

                                                // On the last visible row F3 appends a new line,
                                                // enters edit mode in it, queues an Enter key and
                                                // marks the key handled, so the line is confirmed
                                                // and the next one started.
                                                if (gridLines.DisplayLayout.ActiveRow.VisibleIndex == gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                                {
                                                    InsertNewRowIntoGrid();
                                                    // Set Edit Mode
                                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);

                                                    SendKeys.Send("{ENTER}");
                                                    e.Handled = true;
                                                }
                                                else
                                                {
                                                    int cc = gridLines.Rows.Count;
                                                    if (cc > 0)
                                                    {
                                                        // On any other row the active row and the cell F3
                                                        // was pressed in are activated and selected again,
                                                        // so edit mode, entered at the end, opens in that
                                                        // same cell.
                                                        var activerow = gridLines.ActiveRow;
                                                        activerow.Activate();
                                                        activerow.Selected = true;

                                                        if (activerow != null)
                                                        {
                                                            if (_current_cell != null)
                                                            {
                                                                _current_cell.Activate();
                                                                _current_cell.Selected = true;

                                                                if (_line_list != null)
                                                                {
                                                                    // When the first cached line has no id yet but has a
                                                                    // HovedVareNr, an Escape key is queued, the last row
                                                                    // is activated with the start cell from the
                                                                    // settings, and a Down key is queued after it. Both
                                                                    // keys reach the grid in that order, only after this
                                                                    // handler has returned.
                                                                    if (_line_list[0].id == 0 && _line_list[0].HovedVareNr != "")
                                                                    {
                                                                        SendKeys.Send("{ESCAPE}");

                                                                        if (gridLines.Rows.Count > 0)
                                                                        {
                                                                            gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                                                                            if (Parameters.sales_settings.linedate_field_tab)
                                                                            {
                                                                                gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                                                gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                                            }
                                                                            else if (Parameters.sales_settings.linetype_field_tab)
                                                                            {
                                                                                gridLines.ActiveRow.Cells["LinieType"].Activate();
                                                                                gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                                            }
                                                                            else
                                                                            {
                                                                                gridLines.ActiveRow.Cells["VareNr"].Activate();
                                                                                gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                                            }
                                                                            
                                                                            SendKeys.Send("{DOWN}");

                                                                        }
                                                                    }
                                                                }

                                                            }
                                                            else
                                                            {
                                                                if (Parameters.sales_settings.linedate_field_tab)
                                                                {
                                                                    activerow.Cells["LeveringsDato"].Activate();
                                                                    activerow.Cells["LeveringsDato"].Selected = true;
                                                                }
                                                                else if (Parameters.sales_settings.linetype_field_tab)
                                                                {
                                                                    activerow.Cells["LinieType"].Activate();
                                                                    activerow.Cells["LinieType"].Selected = true;
                                                                }
                                                                else
                                                                {
                                                                    activerow.Cells["VareNr"].Activate();
                                                                    activerow.Cells["VareNr"].Selected = true;
                                                                }
                                                            }
                                                        }
                                                        // Edit mode is entered in whichever cell is active
                                                        // once the steps above are done.
                                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For an unchanged row, the table index of the binding
                                        // source's current row is stored in _row_index, and the
                                        // active row and cell are activated again before edit mode
                                        // is entered.
                                        System.Data.DataRow currdr = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(currdr);

                                        int cc = gridLines.Rows.Count;
                                        if (cc > 0)
                                        {
                                            var activerow = gridLines.ActiveRow;
                                            activerow.Activate();
                                            activerow.Selected = true;

                                            if (activerow != null)
                                            {
                                                if (_current_cell != null)
                                                {
                                                    _current_cell.Activate();
                                                    _current_cell.Selected = true;
                                                }
                                                else
                                                {
                                                    if (Parameters.sales_settings.linedate_field_tab)
                                                    {
                                                        activerow.Cells["LeveringsDato"].Activate();
                                                        activerow.Cells["LeveringsDato"].Selected = true;
                                                    }
                                                    else if (Parameters.sales_settings.linetype_field_tab)
                                                    {
                                                        activerow.Cells["LinieType"].Activate();
                                                        activerow.Cells["LinieType"].Selected = true;
                                                    }
                                                    else
                                                    {
                                                        activerow.Cells["VareNr"].Activate();
                                                        activerow.Cells["VareNr"].Selected = true;
                                                    }
                                                }
                                            }
                                            gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                    }

                                }
                            }
                            catch (Exception exc)
                            {
                                // F3 errors are logged with a stamp made from DateTime.Now with
                                // slashes and spaces turned into underscores and colons removed.
                                Log_files.Error_log_email("TryCatch",
                                                          DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                          "sales_order_form_dev.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)",
                                                          exc,
                                                          "");
                            }

                            #endregion
                            break;
                        case Keys.Enter:
                        case Keys.Tab:

                            #region Keys.Tab
                            // Enter and Tab share this case. Without Shift the action depends on
                            // the active column; with Shift the focus goes back to the start cell
                            // of the active row.
                            UltraGridRow ugr;
                            if (!e.Shift)
                            {
                                if (_current_cell != null)
                                {

                                    // Column keys are compared in lower case, so "VareNr" matches
                                    // the case label "varenr".
                                    switch (_current_cell.Column.Key.ToLower())
                                    {
                                        case "varenr":
                                            #region Check if active cell matches Colum.Key "VareNr"
                                            // When VareNr has changed and passes validation, both
                                            // line-type fields are refreshed:
                                            // _FakturaLineTypes_before from the cached line's
                                            // LinieType number, and _FakturaLineTypes_now from the
                                            // description shown in the LinieType cell.
                                            if (_current_cell.DataChanged)
                                            {
                                                if (validate_cell_if_changed(true))
                                                {
                                                    _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType;
                                                    _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(gridLines.ActiveRow.Cells["LinieType"].Text);

                                                    // Item and comment lines move on: Enter is turned
                                                    // into a tab to the next cell, while Tab is left
                                                    // unhandled so the grid's own tabbing moves the
                                                    // focus. Account lines jump to Betegnelse instead.
                                                    if (_FakturaLineTypes_now == FakturaLineTypes.Item || _FakturaLineTypes_now == FakturaLineTypes.Comment)
                                                    {
                                                        if (!(e.KeyCode == Keys.Tab))
                                                            GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                                    }
                                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Account)
                                                    {
                                                        GridFunction.active_row_select_cell(gridLines, e, "Betegnelse");
                                                    }
                                                }
                                                else
                                                {
                                                    // When validation fails, Tab is marked handled so
                                                    // the focus stays in the cell; Enter is not marked
                                                    // and goes on to the grid.
                                                    if (e.KeyCode == Keys.Tab)
                                                        e.Handled = true;
                                                }

                                            }
                                            else
                                            {
                                                // An unchanged VareNr is validated too, but the line
                                                // types are not read again, so the values from an
                                                // earlier key press decide where the focus goes.
                                                if (validate_cell_if_changed(true))
                                                {
                                                    if (_FakturaLineTypes_now == FakturaLineTypes.Item || _FakturaLineTypes_now == FakturaLineTypes.Comment)
                                                    {
                                                        if (!(e.KeyCode == Keys.Tab))
                                                            GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                                    }
                                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Account)
                                                    {
                                                        GridFunction.active_row_select_cell(gridLines, e, "Betegnelse");
                                                    }
                                                }
                                                else
                                                {
                                                    if (e.KeyCode == Keys.Tab)
                                                        e.Handled = true;
                                                }
                                            }
                                            #endregion
                                            break;
                                    case "leveringsdato":
                                        // LeveringsDato is checked only when it changed, and with
                                        // validate_cell_if_changed called without an argument; an
                                        // unchanged date does nothing here and the key goes to the
                                        // grid.
                                        if (_current_cell.DataChanged)
                                        {
                                            if (validate_cell_if_changed())
                                            {
                                                if (!(e.KeyCode == Keys.Tab))
                                                    GridFunction.select_next_cell_by_tab(this.gridLines, e, false);
                                            }
                                            else
                                            {
                                                if (e.KeyCode == Keys.Tab)
                                                    e.Handled = true;
                                            }
                                        }
                                        break;
                                    case "linietype":
                                        if (_current_cell.DataChanged)
                                        {
                                            if (validate_cell_if_changed(true))
                                            {
                                                // A changed line type refreshes both line-type
                                                // fields. Switching to an account line clears VareNr
                                                // and Betegnelse and moves the focus to Betegnelse.
                                                _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType;
                                                _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(gridLines.ActiveRow.Cells["LinieType"].Text);

                                                if (_FakturaLineTypes_now == FakturaLineTypes.Item || _FakturaLineTypes_now == FakturaLineTypes.Comment)
                                                {
                                                    if (!(e.KeyCode == Keys.Tab))
                                                        GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                                }
                                                else if (_FakturaLineTypes_now == FakturaLineTypes.Account)
                                                {
                                                    gridLines.ActiveRow.Cells["VareNr"].Value = "";
                                                    gridLines.ActiveRow.Cells["Betegnelse"].Value = "";
                                                    GridFunction.active_row_select_cell(gridLines, e, "Betegnelse");
                                                }
                                            }
                                            else
                                            {
                                                if (e.KeyCode == Keys.Tab)
                                                    e.Handled = true;
                                            }
                                        }
                                        else
                                        {
                                            // An unchanged LinieType is still validated; only
                                            // Enter is turned into a tab, and Tab is kept in the
                                            // cell when validation fails.
                                            if (validate_cell_if_changed(true))
                                            {
                                                if (!(e.KeyCode == Keys.Tab))
                                                    GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                            }
                                            else
                                            {
                                                if (e.KeyCode == Keys.Tab)
                                                    e.Handled = true;
                                            }
                                        }
                                        break;
                                    default:
                                        #region GO to Next cell

                                        // In the column named by last_line_col on the last visible
                                        // row, a Down key is queued instead of tabbing, so leaving
                                        // the last column of the last line moves down once this
                                        // handler has returned.
                                        if (_current_cell.Column.Key.ToLower() == last_line_col.ToLower())
                                        {
                                            if (gridLines.DisplayLayout.ActiveRow.VisibleIndex == gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                            {
                                                SendKeys.Send("{DOWN}");
                                            }
                                            else
                                            {
                                                if (!(e.KeyCode == Keys.Tab))
                                                    GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                            }
                                        }
                                        else
                                        {
                                            if (!(e.KeyCode == Keys.Tab))
                                                GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                        }
                                        #endregion
                                        break;
                                }
                                }
                            }
                            else
                            {
                                // Shift+Enter or Shift+Tab activates the row again, puts the focus
                                // in the start cell chosen by the settings and enters edit mode
                                // there.
                                if (gridLines.ActiveRow != null)
                                {
                                    ugr = gridLines.ActiveRow;

                                    ugr.Activate();
                                    ugr.Selected = true;

                                    if (Parameters.sales_settings.linedate_field_tab)
                                    {
                                        ugr.Cells["LeveringsDato"].Activate();
                                        ugr.Cells["LeveringsDato"].Selected = true;
                                    }
                                    else if (Parameters.sales_settings.linetype_field_tab)
                                    {
                                        ugr.Cells["LinieType"].Activate();
                                        ugr.Cells["LinieType"].Selected = true;
                                    }
                                    else
                                    {
                                        ugr.Cells["VareNr"].Activate();
                                        ugr.Cells["VareNr"].Selected = true;
                                    }
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                }
                            }
                            #endregion
                            break;

                        case Keys.Down:

                            #region Keys.Down
                            try
                            {

                                if (gridLines.ActiveRow != null)
                                {
                                    if (_current_cell != null)
                                    {
                                        // While the cell's drop-down list is open, Down is left to
                                        // the list so it moves through its items.
                                        if (_current_cell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown && _current_cell.DroppedDown)
                                        {
                                            e.Handled = false;
                                        }
                                        else
                                        {
                                            // updated records whether the row may be left. It
                                            // stays false when validation fails; e.Handled then
                                            // stays false too and the grid handles Down itself.
                                            bool updated = false;
                                            // Sees if the record is last row 
                                            if (gridLines.DisplayLayout.ActiveRow.VisibleIndex == gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                            {
                                                // Check if active row is changed, is changed then validate...
                                                if (gridLines.ActiveRow != null)
                                                {
                                                    // On the last visible row a new line is added only
                                                    // when the cached line is filled: an item or comment
                                                    // line needs a VareNr, an account line a Betegnelse.
                                                    // A changed row must pass validation and is
                                                    // committed with UpdateData first; an unchanged row
                                                    // counts as valid.
                                                    if (_FakturaLineTypes_now == FakturaLineTypes.Item || _FakturaLineTypes_now == FakturaLineTypes.Comment)
                                                    {
                                                        #region Kun til Article searches..
                                                        if (_line_list[0].VareNr != "")
                                                        {
                                                            if (gridLines.ActiveRow.DataChanged)
                                                            {
                                                                updated = validate_cell_if_changed(true);
                                                                if (updated)
                                                                    gridLines.UpdateData();
                                                            }
                                                            else
                                                                updated = true;

                                                            if (updated)
                                                            {
                                                                // if this record doesn't exist  then create a new row to beyond   
                                                                InsertNewRowIntoGrid();

                                                                // Set Edit Mode
                                                                gridLines.PerformAction(UltraGridAction.EnterEditMode);

                                                                // The queued Enter reaches the grid after this
                                                                // handler returns, when the new row is already in
                                                                // edit mode.
                                                                SendKeys.Send("{ENTER}");
                                                                e.Handled = true;
                                                            }
                                                        }
                                                        else
                                                        {

                                                            // Down on a blank last item or comment line is
                                                            // swallowed, so no second blank line is added after
                                                            // it.
                                                            e.Handled = true;
                                                        }
                                                        #endregion
                                                    }
                                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Account)
                                                    {
                                                        if (_line_list[0].Betegnelse != "")
                                                        {
                                                            if (gridLines.ActiveRow.DataChanged)
                                                            {
                                                                updated = validate_cell_if_changed(true);
                                                                if (updated)
                                                                    gridLines.UpdateData();
                                                            }
                                                            else
                                                                updated = true;

                                                            if (updated)
                                                            {
                                                                // if this record doesn't exist  then create a new row to beyond   
                                                                InsertNewRowIntoGrid();

                                                                // Set Edit Mode
                                                                gridLines.PerformAction(UltraGridAction.EnterEditMode);

                                                                SendKeys.Send("{ENTER}");
                                                                e.Handled = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Down on an account line with an empty Betegnelse
                                                            // is swallowed the same way.
                                                            e.Handled = true;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (gridLines.ActiveRow != null)
                                                {
                                                    if (gridLines.ActiveRow.DataChanged)
                                                    {
                                                        updated = validate_cell_if_changed(true);
                                                        if (updated)
                                                            gridLines.UpdateData();
                                                    }
                                                    else
                                                        updated = true;
                                                }

                                                if (updated)
                                                {
                                                    // On other rows, once the row is valid, AboveCell
                                                    // runs and then BelowCell, the key is marked handled
                                                    // so the grid does not also move on its own, and
                                                    // edit mode is entered again.
                                                    gridLines.PerformAction(UltraGridAction.AboveCell, false, false);
                                                    gridLines.PerformAction(UltraGridAction.BelowCell, false, false);
                                                    e.Handled = true;

                                                    gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                                }

                                            }
                                        }
                                    }
                                }

                            }
                            catch (Exception exc)
                            {
                                // The log entry carries the column key, value, text and drop-down
                                // state of the cell that was active, when there was one.
                                string strval = "";
                                if (_current_cell != null)
                                {
                                    strval = "Column.Key: " + _current_cell.Column.Key + Environment.NewLine +
                                                "Value: " + _current_cell.Value + Environment.NewLine +
                                                "Text: " + _current_cell.Text + Environment.NewLine +
                                                "DroppedDown: " + _current_cell.DroppedDown + Environment.NewLine;
                                }
                                // Errors in the Down branch are logged with the same kind of stamp
                                // as in F3, together with the cell details built above.
                                Log_files.Error_log_email("TryCatch",
                                                          DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                          "sales_order_form_dev.cs gridFakLin_KeyDown (#Keys.Down)",
                                                          exc,
                                                          "_current_cell: " + Environment.NewLine + strval);
                            }
                            #endregion
                            break;
                        case Keys.Up:

                            #region Keys.Up
                            if (gridLines.ActiveRow != null)
                            {
                                if (_current_cell != null)
                                {
                                    // check if not changed record
                                    //if drop down is open, then close it
                                    if (!_current_cell.DroppedDown)
                                    {
                                        bool updated = false;

                                        // A changed row is validated first. On the last visible
                                        // row with exactly one cached line, a valid item or
                                        // comment line with no VareNr and no id is removed with
                                        // remove_tmp_row; any other valid line is committed with
                                        // UpdateData.
                                        if (gridLines.ActiveRow.DataChanged)
                                        {
                                            updated = validate_cell_if_changed(true);
                                            if (gridLines.DisplayLayout.ActiveRow.VisibleIndex == gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                            {
                                                if (updated)
                                                {
                                                    if (_line_list != null)
                                                    {
                                                        if (_line_list.Count() == 1)
                                                        {
                                                            if (_FakturaLineTypes_now == FakturaLineTypes.Item || _FakturaLineTypes_now == FakturaLineTypes.Comment)
                                                            {
                                                                if (_line_list[0].VareNr == "" && _line_list[0].id == 0)
                                                                {
                                                                    remove_tmp_row(true);
                                                                }
                                                                else
                                                                {
                                                                    gridLines.UpdateData();
                                                                }
                                                            }
                                                            else if (_FakturaLineTypes_now == FakturaLineTypes.Account)
                                                            {
                                                                gridLines.UpdateData();
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (updated)
                                                    gridLines.UpdateData();
                                            }
                                        }
                                        else
                                        {
                                            // An unchanged row may always be left. When the single
                                            // cached line has no id yet, an Escape key is queued,
                                            // which reaches the grid after this handler returns. A
                                            // null _line_list throws at the count check and is
                                            // logged by the outer catch.
                                            updated = true;
                                            if (_line_list.Count == 1)
                                            {
                                                if (_line_list[0].id == 0)
                                                {
                                                    SendKeys.Send("{ESCAPE}");
                                                }
                                            }
                                        }

                                        if (updated)
                                        {
                                            // Mirror of the Down case: BelowCell runs and then
                                            // AboveCell, the key is marked handled and edit mode
                                            // is entered again. When validation failed, none of
                                            // this runs and the grid handles Up itself.
                                            gridLines.PerformAction(UltraGridAction.BelowCell, false, false);
                                            gridLines.PerformAction(UltraGridAction.AboveCell, false, false);
                                            e.Handled = true;

                                            gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        }
                                    }
                                }
                            }
                            #endregion
                            break;
                        case Keys.Left:
                        case Keys.Right:

                            #region Keys.Left && Keys.Right
                            if (gridLines.ActiveRow != null)
                            {
                                // With a row but no active cell, either arrow key puts the focus
                                // on LeveringsDato.
                                if (gridLines.ActiveCell == null)
                                {
                                    GridFunction.select_cell(gridLines, gridLines.ActiveRow.Cells["LeveringsDato"], false);
                                }
                                else if (gridLines.ActiveCell != null)
                                {
                                    // check if not changed record
                                    //if drop down is open, then close it
                                    if (validate_cell_if_changed(true))
                                    {
                                        // Only a cell that passes validate_cell_if_changed is
                                        // left. Drop-down cells move straight to the previous or
                                        // next cell with Left or Right. When validation fails,
                                        // nothing happens here and the key goes to the grid.
                                        if (gridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown)
                                        {
                                            switch (e.KeyCode)
                                            {
                                                case Keys.Left:
                                                    GridFunction.select_previous_cell_by_tab(gridLines, e, false);
                                                    break;
                                                case Keys.Right:
                                                    GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                                    break;
                                                default:
                                                    e.Handled = false;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            bool flgs = false;
                                            bool flg_textselected = false;
                                            bool flg_startIndex = false;
                                            bool flg_endIndex = false;

                                            int startindex = 0;
                                            int lastindex = 0;
                                            bool flgMidle = false;

                                            // In edit mode the caret position decides between
                                            // moving the caret and leaving the cell. startindex
                                            // counts the leading spaces and lastindex the trailing
                                            // ones: for "  ab " (length 5) startindex is 2 and
                                            // lastindex is 1, so positions 0 and 2 count as the
                                            // start and 5 and 4 as the end.
                                            if (gridLines.ActiveCell.IsInEditMode)
                                            {
                                                startindex = (gridLines.ActiveCell.Text.Length - gridLines.ActiveCell.Text.TrimStart(' ').Length);
                                                // The caret counts as at the end when it is at the
                                                // end or right before the trailing spaces.
                                                lastindex = (gridLines.ActiveCell.Text.Length - gridLines.ActiveCell.Text.TrimEnd(' ').Length);

                                                // flg_textselected is set when the selection covers
                                                // all of a non-empty text.
                                                if (gridLines.ActiveCell.IsInEditMode &&
                                                    gridLines.ActiveCell.SelLength == gridLines.ActiveCell.Text.Length &&
                                                    !string.IsNullOrEmpty(gridLines.ActiveCell.Text))
                                                {
                                                    flg_textselected = true;
                                                }
                                                // Left
                                                if (gridLines.ActiveCell.SelStart == 0 ||
                                                    gridLines.ActiveCell.SelStart == startindex)
                                                {
                                                    flg_startIndex = true;
                                                }
                                                // right
                                                if (gridLines.ActiveCell.SelStart == gridLines.ActiveCell.Text.Length ||
                                                    gridLines.ActiveCell.SelStart == gridLines.ActiveCell.Text.Length - lastindex)
                                                {
                                                    flg_endIndex = true;
                                                }
                                                // flgMidle marks a caret that is neither at the
                                                // start nor at the end and a selection that does not
                                                // cover the whole text.
                                                if (!flg_textselected && !flg_startIndex && !flg_endIndex)
                                                {
                                                    flgMidle = true;
                                                }


                                                int xx = gridLines.ActiveCell.Text.TrimStart(' ').Length;
                                                int yy = gridLines.ActiveCell.Text.TrimEnd(' ').Length;
                                            }
                                            else
                                            {
                                                // A cell that is not in edit mode has no caret, so
                                                // flgs lets either arrow leave the cell.
                                                flgs = true;
                                            }

                                            switch (e.KeyCode)
                                            {
                                                case Keys.Left:

                                                    // Left with the whole text selected collapses the
                                                    // selection to the start and stays in the cell. At
                                                    // the start, or out of edit mode, it moves to the
                                                    // previous cell. Otherwise the caret steps one
                                                    // position left here, for example from 3 to 2, and
                                                    // the key is marked handled.
                                                    if (flg_textselected)
                                                    {
                                                        gridLines.ActiveCell.SelStart = 0;
                                                        gridLines.ActiveCell.SelLength = 0;
                                                    }
                                                    else if (flg_startIndex || flgs)
                                                    {
                                                        GridFunction.select_previous_cell_by_tab(gridLines, e, false);
                                                    }
                                                    else
                                                    {
                                                        gridLines.ActiveCell.SelStart = gridLines.ActiveCell.SelStart - 1;
                                                        e.Handled = true;
                                                    }
                                                    break;
                                                case Keys.Right:

                                                    // Right with the whole text selected moves the caret
                                                    // to the end. At the end, or out of edit mode, the
                                                    // line types are refreshed; an account line in
                                                    // Betegnelse stays in Betegnelse through
                                                    // active_row_select_cell, and other cells tab to the
                                                    // next cell. In the middle of the text the key is
                                                    // left to the editor.
                                                    if (flg_textselected)
                                                    {
                                                        gridLines.ActiveCell.SelStart = gridLines.ActiveCell.Text.Length;
                                                    }
                                                    else if (flg_endIndex || flgs)
                                                    {
                                                        _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType;
                                                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(gridLines.ActiveRow.Cells["LinieType"].Text);
                                                        if (_FakturaLineTypes_now == FakturaLineTypes.Account && _current_cell.Column.Key.ToLower() == "betegnelse")
                                                        {
                                                            GridFunction.active_row_select_cell(gridLines, e, "Betegnelse");
                                                        }
                                                        else
                                                            GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                                    }
                                                    else
                                                    {
                                                        e.Handled = false;
                                                    }
                                                    break;
                                                default:
                                                    e.Handled = false;

                                                    break;
                                            }
                                        }
                                    }
                                }

                                else
                                {
                                    e.Handled = false;

                                }
                            }
                            #endregion
                            break;
                        case Keys.M:
                            // M only acts in these numeric price and quantity columns. Without
                            // Ctrl the two events are still detached and attached again and
                            // nothing else changes; the letter is not suppressed.
                            string[] valueFields = { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" };
                            if (_current_cell != null && valueFields.Any(x => x == _current_cell.Column.Key))
                            {
                                #region Keys.M for Mix Beregn pris
                                // AfterCellUpdate and InitializeRow are detached while the
                                // computed values are written, so the cell writes do not run their
                                // own recalculation; the line totals are computed below instead.
                                // Both are detached even without Ctrl, and both are attached again
                                // at the end, also after an exception.
                                gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                gridLines.InitializeRow -= new InitializeRowEventHandler(grid_sales_lines_InitializeRow);
                                try
                                {
                                if (e.Control == true)
                                {
                                    // Ctrl+M opens the size price dialog with the focus in the
                                    // length box. The dialog is disposed after it closes, whether
                                    // or not a price was calculated.
                                    Landaro.Functions.Calc_price_on_size ps = new Landaro.Functions.Calc_price_on_size();
                                    ps.ActiveControl = ps.tbx_length;
                                    DialogResult dlr = ps.ShowDialog();
                                    // GetVaren looks up the item by item number in the static
                                    // item table; without a matching item nothing is recalculated.
                                    DataRow drvp = dlr == DialogResult.OK ? GetVaren(Convert.ToString(gridLines.ActiveRow.Cells["VareNr"].Value), GlobalVar._dsStaticVare.Tables[0]) : null;
                                    if (drvp != null)
                                    {

                                        // calctype stays -1 when no calculation type is chosen or
                                        // it does not parse; the switch below then changes no
                                        // cell, but the line totals are still recalculated and
                                        // saved.
                                        int calctype = -1;
                                        if (ps.rdo_calc_type.Value != null)
                                            int.TryParse(Convert.ToString(ps.rdo_calc_type.Value), out calctype);

                                        // Width and length fall back to 0 when empty or not
                                        // numeric, which makes every computed price 0.
                                        decimal width = 0.00M;
                                        if (ps.tbx_width.Value != null)
                                            decimal.TryParse(Convert.ToString(ps.tbx_width.Value), out width);

                                        decimal length = 0.00M;
                                        if (ps.tbx_length.Value != null)
                                            decimal.TryParse(Convert.ToString(ps.tbx_length.Value), out length);

                                        string description = gridLines.ActiveRow.Cells["Betegnelse"].Text;

                                        // Three prices come from the item row: StdKostDiscount
                                        // becomes the list price, StdKost the cost price and
                                        // StdSalg the sales price. A missing value in a DataRow is
                                        // DBNull, which Convert.ToString turns into an empty
                                        // string that parses to 0.
                                        decimal valuePriceSale = 0.00M;
                                        if (drvp["StdKostDiscount"] != null)
                                            decimal.TryParse(Convert.ToString(drvp["StdKostDiscount"]), out valuePriceSale);

                                        decimal valuePriceCost = 0.00M;
                                        if (drvp["StdKost"] != null)
                                            decimal.TryParse(Convert.ToString(drvp["StdKost"]), out valuePriceCost);

                                        decimal valuePrice = 0.00M;
                                        if (drvp["StdSalg"] != null)
                                            decimal.TryParse(Convert.ToString(drvp["StdSalg"]), out valuePrice);

                                        // Enhedsalg is the unit text written after each measure in
                                        // the new description.
                                        string salgsenhed = "";
                                        if (drvp["Enhedsalg"] != null)
                                            salgsenhed = Convert.ToString(drvp["Enhedsalg"]);


                                        string newDescription = "";
                                        decimal newListPrice = 0.00M;
                                        decimal newCostPrice = 0.00M;
                                        decimal newPrice = 0.00M;


                                        switch (calctype)
                                        {
                                            // Type 0 multiplies each price by twice the length
                                            // plus twice the width, rounding to 5 decimals with
                                            // halves away from zero. Example: width 2, length 3
                                            // and StdSalg 15 give 3*2 + 2*2 = 10 and a Pris of
                                            // 150; the description gets a new line with width and
                                            // length, each followed by the unit.
                                            case 0:
                                                decimal area = length * 2 + width * 2;
                                                newDescription = description
                                                                        + System.Environment.NewLine
                                                                        + "Mål:" + width
                                                                        + " "
                                                                        + salgsenhed
                                                                        + " x "
                                                                        + length
                                                                        + " "
                                                                        + salgsenhed;

                                                newListPrice = valuePriceSale * area;
                                                newCostPrice = valuePriceCost * area;
                                                newPrice = valuePrice * area;
                                                gridLines.ActiveRow.Cells["Betegnelse"].Value = newDescription;
                                                gridLines.ActiveRow.Cells["list_price"].Value = Math.Round(newListPrice, 5, MidpointRounding.AwayFromZero);
                                                gridLines.ActiveRow.Cells["VareKøbsPris"].Value = Math.Round(newCostPrice, 5, MidpointRounding.AwayFromZero);
                                                gridLines.ActiveRow.Cells["Pris"].Value = Math.Round(newPrice, 5, MidpointRounding.AwayFromZero);
                                                break;
                                            case 1:
                                                // Type 1 multiplies each price by length times width
                                                // and writes the results unrounded; the description
                                                // shows only the product. Example: width 2, length 3
                                                // and StdSalg 15 give 6 and a Pris of 90.
                                                decimal calcarea = length * width;
                                                newDescription = description
                                                                        + System.Environment.NewLine
                                                                        + "Mål:" + (width * length)
                                                                        + " "
                                                                        + salgsenhed;
                                                newListPrice = valuePriceSale * calcarea;
                                                newCostPrice = valuePriceCost * calcarea;
                                                newPrice = valuePrice * calcarea;
                                                gridLines.ActiveRow.Cells["Betegnelse"].Value = newDescription;
                                                gridLines.ActiveRow.Cells["list_price"].Value = newListPrice;
                                                gridLines.ActiveRow.Cells["VareKøbsPris"].Value = newCostPrice;
                                                gridLines.ActiveRow.Cells["Pris"].Value = newPrice;
                                                break;
                                        }

                                        int _row_id = -1;
                                        // The row's Id cell is parsed, and the line with that id
                                        // is read back from the table into a one-line list, so the
                                        // new prices written above are part of it.
                                        int.TryParse(Convert.ToString(gridLines.ActiveRow.Cells["Id"].Value), out _row_id);
                                        List<sales_line_class.sales_line_data> _line_list_single = null;
                                        _line_list_single = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], _row_id);

                                        // The line total, then the excise total with the first
                                        // head entry, then the VAT total are computed on that
                                        // single line, in this order.
                                        order_calculate.calc_sales_line_total(_line_list_single[0]);
                                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list_single[0]);
                                        order_calculate.calc_sales_line_vat_total(_line_list_single[0], true);


                                        // The binding source's current row gives the table index
                                        // into which the recalculated line is written. Only when
                                        // update_datatable_from_sales_line_list reports success is
                                        // the row saved to the database, keyed on id, over a
                                        // connection opened just for this update.
                                        System.Data.DataRow dr = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                        if (list_converter.update_datatable_from_sales_line_list(_line_list_single, _ds_lines, _line_table_name, _row_index))
                                        {
                                            using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn(this.Name))
                                            {
                                                DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", dbc.cn);
                                            }

                                        }


                                    }
                                    ps.Dispose();


                                }
                                }
                                finally
                                {
                                gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                gridLines.InitializeRow += new InitializeRowEventHandler(grid_sales_lines_InitializeRow);
                                }
                                #endregion
                            }
                            break;
                        default:
                            if (_current_cell != null)
                            {
                                // Pressing Shift while Ctrl is held arrives as KeyCode ShiftKey
                                // with Control set; in one of the numeric columns this opens the
                                // calculator.
                                if (e.Control && e.KeyCode == Keys.ShiftKey)
                                {

                                    string[] valueFields1 = { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" };
                                    if (valueFields1.Any(x => x == _current_cell.Column.Key))
                                    {
                                        // The start value is parsed from the shown text, and from
                                        // the raw value when the text gives 0; a zero start leaves
                                        // the calculator empty.
                                        decimal cellvalue = 0.00M;
                                        decimal.TryParse(_current_cell.Text, out cellvalue);
                                        if (cellvalue == 0.00M)
                                            decimal.TryParse(_current_cell.Value.ToString(), out cellvalue);

                                        string res = "";
                                        decimal resdecimal = 0.00M;


                                        Landaro.Functions.Landaro_calculator frm_calc = new Landaro.Functions.Landaro_calculator();
                                        // A non-zero start value is passed to the calculator
                                        // formatted with GlobalVar.use_decimals_format.
                                        if (cellvalue != 0.00M)
                                            frm_calc.ultraCalculator1.ParseString(cellvalue.ToString(Landaro.Utilities.GlobalVar.use_decimals_format));
                                        frm_calc.ShowDialog();
                                        // Only OK writes back: the display value is formatted the
                                        // same way, parsed and stored in the cell, and a result
                                        // that does not parse is stored as 0. The form is disposed
                                        // in both cases.
                                        if (frm_calc.DialogResult == DialogResult.OK)
                                        {
                                            res = frm_calc.ultraCalculator1.DisplayValue.ToString(Landaro.Utilities.GlobalVar.use_decimals_format);
                                            decimal.TryParse(res, out resdecimal);
                                            _current_cell.Value = resdecimal;
                                        }
                                        frm_calc.Dispose();
                                    }
                                }
                            }
                            break;
                    }

                }
            }
            catch (Exception exc)
            {
                // Any exception not caught inside a case ends here and is logged with a stamp
                // stripped of slashes, spaces and colons. The key press is then left unhandled
                // unless a branch had already set e.Handled.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                                                      DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                      "sales_order_form_dev.cs grid_sales_lines_KeyDown(#FULL)",
                                                      exc,
                                                      "");
            }
        }
    }
}
