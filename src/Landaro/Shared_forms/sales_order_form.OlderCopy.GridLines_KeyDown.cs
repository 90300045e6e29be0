/*
 * Routes each key pressed in the sales order line grid to an editing action. Escape undoes a
 * changed line. Shift+F2 inserts a line in the middle, renumbers the lines and writes them to the
 * database. Other keys open value lists, fixed texts, a calculator or size pricing, delete lines,
 * or move the caret and focus between cells and rows. All of this runs inside one KeyDown handler
 * that shares form fields such as _current_cell, _line_list, _ds_lines, _bs_lines and
 * _FakturaLineTypes_now, and it only reads some of them, like _line_list. Many branches set
 * e.Handled or queue keys with SendKeys, so the final effect also depends on the grid's own key
 * handling, which runs after this handler returns.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Landaro.Utilities;
using static Landaro.Utilities.ProductEnities;
using static Landaro.Utilities.Enities.sales_line_class;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles every key pressed in the order-line grid. The handler does nothing while
        /// rbNotDetailInvoice is checked. Any exception is logged with the key and the current
        /// cell, so a failure does not reach the user.
        /// </summary>
        private void GridLines_KeyDown(object sender, KeyEventArgs e)
        {
            // Key cases without their own try, such as Escape, Shift+F2, Ctrl+F and Delete, send
            // any exception to the outer catch at the end of the handler. That catch logs the key
            // and the saved cell, and the key press ends there without a message to the user.
            try
            {
				// The checkbox state goes through a string round trip into a bool. When it is
				// true, the whole key handling is skipped.
				bool _temp_value_1 = false;
                bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out _temp_value_1);

                // All key handling sits inside this condition. When the flag is true, the handler
                // returns without touching e, so the grid handles the key with its own default
                // behaviour and none of the branches below run.
                if (!_temp_value_1)
                {

                    // The cell that was active when the key went down is saved here, because the
                    // branches below may activate other cells before they read it.
                    _current_cell = null;
                    // _current_cell is a form field, not a local, so the value set here stays
                    // after the handler returns. It is cleared first so that a cell saved by an
                    // earlier key press is never used when the grid has no active cell now.
                    if (GridLines.ActiveCell != null)
                    {
                        _current_cell = GridLines.ActiveCell;
                    }

                    // Only the keys listed as cases get special handling, and every other key
                    // reaches the default case unchanged. Modifiers are tested inside each case.
                    // For example, both plain N and Ctrl+N enter the N case, but only Ctrl+N does
                    // anything there.
                    switch (e.KeyCode)
                    {
                        case Keys.Escape:
                            // Escape undoes only a changed row. AfterCellUpdate is detached so
                            // that removing the temporary line does not trigger cell-update
                            // handling. It is attached again at the end of this branch.
                            if (GridLines.ActiveRow != null &&
                                GridLines.ActiveRow.DataChanged)
                            {
                                // This -= is paired with the += near the end of the same if block.
                                // Both sit inside the DataChanged check, so an unchanged row never
                                // detaches the handler and never attaches it a second time.
                                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                // RemoveTmpLine gets true and decides for itself what it removes.
                                // Afterwards only the row count is read: zero rows leads to a
                                // fresh line, and any other count leads to focus being restored on
                                // a remaining row.
                                RemoveTmpLine(true);
                                // After removal an empty grid gets a fresh line in edit mode. The
                                // sent ENTER moves focus into it.
                                if (GridLines.Rows.Count == 0)
                                {
                                    // InsertNewLine adds the replacement line, and EnterEditMode
                                    // puts the grid into edit mode on it. SendKeys only queues the
                                    // ENTER, so the key is processed after this handler and the
                                    // grid's own handling of Escape have finished.
                                    InsertNewLine();
                                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    SendKeys.Send("{ENTER}");
                                }
                                else if (GridLines.Rows.Count > 0)
                                {

                                    // If a row is still active, the same column is focused again.
                                    // Otherwise the row under the binding source's current
                                    // position is activated by its table index.
                                    if (GridLines.ActiveRow != null)
                                    {
                                        // Only the column key of the saved cell is used, so the
                                        // same column is found on whatever row is active after the
                                        // removal. Example: Escape pressed in Antal puts the
                                        // active row's Antal cell into focus, selected and in edit
                                        // mode.
                                        if (_current_cell != null)
                                        {
                                            GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                            GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                            // The two false arguments are the Shift and Ctrl
                                            // states that this PerformAction overload takes. Edit
                                            // mode is therefore entered as if no modifier key were
                                            // held, even when Escape arrived with one.
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        }
                                    }
                                    else
                                    {
                                        // This lookup assumes the grid row order matches the table
                                        // row order, because the table index is used as a grid row
                                        // index.
                                        var current_row = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);

                                        // The table index from IndexOf is used directly as a grid
                                        // row index. If the current row is not in the table,
                                        // IndexOf gives -1, Rows[-1] throws, and the outer catch
                                        // logs the exception.
                                        GridLines.Rows[_row_index].Activate();
                                        // After Activate, the grid normally reports this row as
                                        // active. The null test that follows guards the case where
                                        // activation did not take effect, before the saved column
                                        // is activated on it.
                                        GridLines.ActiveRow.Selected = true;
                                        if (GridLines.ActiveRow != null &&
                                            _current_cell != null)
                                        {
                                            GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                            GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        }
                                    }
                                }

                                // Reattaching at the end of the if block, after every path through
                                // the removal and refocus, means AfterCellUpdate fires again for
                                // edits the user makes after Escape. If a step above throws, this
                                // line is not reached.
                                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                            }
                            break;
                        case Keys.N:
                            if (e.Control)
                            {
                                // Control_N receives the full event args, so it can set Handled or
                                // SuppressKeyPress itself. A plain N without Ctrl is not handled
                                // here and reaches the cell as a typed character.
                                Control_N(e);
                            }
                            break;
                        // Ctrl+F loads the stored fixed texts and lets the user pick one. The
                        // column test lower-cases the key, so Betegnelse and Note match in any
                        // casing. Both the active row and the active cell must exist as well as
                        // the saved cell.
                        case Keys.F:
                            //det er kun muligt, når man er i Tekstefelt og i Bemærkningfelt
                            if (e.Control &&
                                _current_cell != null &&
                                GridLines.ActiveRow != null &&
                                GridLines.ActiveCell != null &&
                                (_current_cell.Column.Key.ToLower() == "betegnelse" ||
                                _current_cell.Column.Key.ToLower() == "note"))
                            {
                                //så man ikke skriver "F"ind til en string 
                                e.SuppressKeyPress = true;

                                // db_conn is built from the form name and disposed when the using
                                // block ends. Its adapter c.da is used only inside this scope, for
                                // loading the fixed texts before the search dialog opens.
                                using (Landaro.DAL.db_conn c = new DAL.db_conn(this.Name))
                                {

                                    // start wait...
                                    _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                                    // The wait form is shown only while the fixed texts load. It
                                    // is closed and disposed before the search dialog opens.
                                    _runWaitForm.Show();
                                    _runWaitForm.SetLoaderText("Indlæser.. [ Faste tekster ]..", 500);
                                    //..........................

                                    var ft = Landaro.DAL.db_text_archiv_func.Get_form_fixed_texts(2, c.da);

                                    //ferdig wait....
                                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                    //................

                                    DialogResult _valgt = DialogResult.None;
                                    // search_of_fixed_text is given the loaded texts, an empty
                                    // search string and the column name Text. It returns the
                                    // chosen text and writes the dialog result into _valgt through
                                    // the ref parameter. _valgt starts as DialogResult.None, so a
                                    // dialog that sets nothing counts as not OK.
                                    string _valgt_fast_text = Landaro.Functions.F5_search.search_of_fixed_text(ft, "", ref _valgt, "Text");

                                    // The chosen text is appended on a new line after the existing
                                    // Betegnelse, even when Ctrl+F was pressed in Note. Cancel or
                                    // an empty choice leaves the cell as it is.
                                    if (_valgt == DialogResult.OK &&
                                        _valgt_fast_text != "")
                                    {

                                        // Betegnelse is activated before its value is written, so
                                        // focus ends in the description cell even when Ctrl+F was
                                        // pressed in Note. Example: an existing text "Hus" plus
                                        // the choice "Maling" becomes "Hus", a line break, then
                                        // "Maling".
                                        GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                                        // A null Betegnelse becomes an empty string, so the result
                                        // starts with a line break.
                                        GridLines.ActiveRow.Cells["Betegnelse"].Value = GridLines.ActiveRow.Cells["Betegnelse"].Value?.ToString() + System.Environment.NewLine + _valgt_fast_text;
                                    }
                                }//end dispose hack............
                            }
                            break;
                        case Keys.F2:
                            // Shift+F2 inserts a new line below the active one. This needs a saved
                            // line (id > 0), and the active line must not be the last visible row.
                            if (e.Shift &&
                                _line_list != null &&
                                _line_list[0].id > 0 &&
                                GridLines.DisplayLayout.ActiveRow.VisibleIndex != GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                // One connection serves the whole insert. It is used for the
                                // single-row insert, for every renumbering update in the loop, and
                                // for reloading the lines afterwards, and it is disposed when the
                                // block ends.
                                using (Landaro.DAL.db_conn c = new DAL.db_conn(this.Name))
                                {
									// The year 2000 is used as a marker for "no date" here. Every
									// date branch below treats a year of 2000 as unset and falls
									// back to the head date or today.
									DateTime _head_last_date = new DateTime(2000, 1, 1);
                                    // _head_last_date keeps the year-2000 marker when _head_list
                                    // is null or the head's delivery date has no value. Otherwise
                                    // it holds that date with any time part it carries.
                                    if (_head_list != null)
                                    { _head_last_date = (_head_list[0].LeveringsDato.HasValue == false ? new DateTime(2000, 1, 1) : _head_list[0].LeveringsDato.Value); }

									// _line_list_insert_in_list collects the lines in their new
									// order, with the inserted line in place. It is bound to
									// samle_items at the end of this case and stays empty when the
									// loop does not run.
									_line_list_insert_in_list = new List<sales_line_data>();
                                    sales_line_data n = new sales_line_data();

                                    // Both variables start at the clicked line's number.
                                    // _org_line_no stays fixed as the split point.
                                    // _org_line_no_returns is counted up to number the new line
                                    // and then every line after it, one by one.
                                    Int16 _org_line_no = _line_list[0].LinieNr; //linjenummeret som blev trykket på
                                    Int16 _org_line_no_returns = Convert.ToInt16(_line_list[0].LinieNr); //linjenummeret som blev trykket på

                                    var _line_actual_list = new List<sales_line_data>();
                                    _line_actual_list = null;

                                    // The working list is built from the line table as it is now,
                                    // not from _line_list. That way every line of the order takes
                                    // part in the renumbering, not only the active one.
                                    _line_actual_list = Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                                    // _activate_this_row is set only when a line with the clicked
                                    // number is found. If none matches, it stays 0, and the search
                                    // after the rebind then looks for a row whose LinieNr reads 0.
                                    int _activate_this_row = 0;

                                    _line_list_insert_in_list = new List<sales_line_data>();
                                    // If either the table list or the head list is null, nothing
                                    // is inserted or renumbered. The samle_items grid below is
                                    // still shown or hidden and bound, in that case to the empty
                                    // result list.
                                    if (_line_actual_list != null && _head_list != null)
                                    {
                                        // Grid events are switched off while rows are renumbered
                                        // and inserted. Otherwise every cell change would fire
                                        // AfterCellUpdate and InitializeRow. Events are switched
                                        // back on only if this block turned them off.
                                        var evm = GridLines.EventManager;
                                        if (evm.AllEventsEnabled)
                                        {
                                            evm.AllEventsEnabled = false;
                                        }

                                        // The loop walks the table in order and rebuilds the line
                                        // numbers. Example with lines 1,2,3,4 and line 2 active: 1
                                        // and 2 keep their numbers, the new line becomes 3, and
                                        // the old 3 and 4 become 4 and 5.
                                        try
                                        {
                                        // The loop changes LinieNr on items in _line_actual_list
                                        // but never adds to that list. New lines go only into
                                        // _line_list_insert_in_list, so the list being walked
                                        // keeps its length during the loop.
                                        for (int i = 0; i <= _line_actual_list.Count() - 1; i++)
                                        {
                                            // Lines before the active line keep their number and
                                            // are only added to the result list.
                                            if (_line_actual_list[i].LinieNr < _org_line_no)
                                            {
                                                _line_list_insert_in_list.Add(_line_actual_list[i]);
                                            }
                                            else if (_line_actual_list[i].LinieNr == _org_line_no)
                                            {
                                                // The clicked line is kept first. Then the new line
                                                // is built twice: once as a sales_line_data object n
                                                // for the result list, and once as a DataRow that is
                                                // written to the table and the database.
                                                _line_list_insert_in_list.Add(_line_actual_list[i]);
                                                n = new sales_line_data();
                                                // n is passed to new_product_to_list before the
                                                // assignments below. Any of these fields that the
                                                // call sets on n is therefore overwritten by the
                                                // order-specific values that follow.
                                                new_product_to_list(n);

                                                _org_line_no_returns++;

                                                n.LinieNr = _org_line_no_returns;
                                                n.Company = Utilities.GlobalVar.ActiveId;
                                                // The values set on n here are also set on the
                                                // DataRow below. Later,
                                                // set_datatable_from_sales_line_list copies n onto
                                                // that row by index, so the row ends up carrying n's
                                                // values.
                                                n.BilagsType = 04; //salg!
                                                n.BilagsNr = _head_list[0].BilagsNr;
                                                // The default line type comes from the sales
                                                // settings. It is converted to Int16 for n but
                                                // written unchanged to the row's LinieType column.
                                                n.LinieType = Convert.ToInt16(Landaro.Parameters.sales_settings.sales_default_linetype);
                                                n.came_from = "";
                                                n.c_date = DateTime.Now;
                                                n.c_by = Utilities.GlobalVar._CurrentUserId;
                                                n.m_date = DateTime.Now;
                                                n.m_by = Utilities.GlobalVar._CurrentUserId;
                                                n.FakHvd_id = _head_list[0].id;
                                                n.TransaktionsArt = "F"; //Finans bevægelse
                                                n.Dim = _head_list[0].Dim;
                                                //lets make a reset of the product...
                                                n.Antal = (decimal)1.00;
                                                
                                                //......................................

                                                var _new_line = _ds_lines.Tables[_line_table_name].NewRow();

                                                // InitNewRecord runs before the explicit
                                                // assignments. Any default it gives a column is
                                                // replaced by the value written below for that
                                                // column.
                                                Utilities.NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], _new_line);

                                                _new_line["Company"] = Utilities.GlobalVar.ActiveId;
                                                _new_line["BilagsType"] = 04;
                                                _new_line["BilagsNr"] = _head_list[0].BilagsNr;
                                                _new_line["LinieNr"] = _org_line_no_returns;
                                                _new_line["LinieType"] = Landaro.Parameters.sales_settings.sales_default_linetype;

                                                

                                                // The new row starts with a quantity of 1 in both
                                                // Antal and LevAntal, while n gets only Antal set to
                                                // 1 before the copy.
                                                _new_line["Antal"] = (decimal)1.00;
                                                _new_line["LevAntal"] = (decimal)1.00;

                                                _new_line["came_from"] = "";
                                                // Creation and modification stamps both take
                                                // DateTime.Now at this moment and the current user
                                                // id from GlobalVar, so a new line starts with equal
                                                // create and modify values.
                                                _new_line["c_date"] = DateTime.Now;
                                                _new_line["c_by"] = Utilities.GlobalVar._CurrentUserId;
                                                _new_line["m_date"] = DateTime.Now;
                                                _new_line["m_by"] = Utilities.GlobalVar._CurrentUserId;
                                                _new_line["FakHvd_id"] = _head_list[0].id;
                                                _new_line["TransaktionsArt"] = "F";
                                                // The date rule for the new line is: take the date
                                                // of the last grid row if the setting allows and
                                                // that date is set; otherwise take the head delivery
                                                // date if the setting allows and it is set;
                                                // otherwise take today.
                                                if (GridLines.Rows.Count >= 1)
                                                {
                                                    //using previous line or head
                                                    DateTime _last_date = new DateTime(2000, 1, 1);
                                                    // If the last row's date cannot be parsed, the
                                                    // year-2000 marker is set again, so the head date
                                                    // or today is used.
                                                    if (!DateTime.TryParse(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LeveringsDato"].Value.ToString(), out _last_date))
                                                    {
                                                        _last_date = new DateTime(2000, 1, 1);
                                                    }
                                                    //or
                                                    if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over)
                                                    {
                                                        if (_last_date.Year != 2000)
                                                        {
                                                            // .Date drops the time part, so the new line gets
                                                            // midnight of the last row's day. Example: a last
                                                            // row dated the same day at 14:30 gives that day at
                                                            // 00:00.
                                                            _new_line["LeveringsDato"] = _last_date.Date;
                                                        }
                                                        else
                                                        {
                                                            if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                                            {
                                                                // A head date is copied as it is, including any time
                                                                // part. Today, by contrast, is taken as
                                                                // DateTime.Now.Date, so it has no time part.
                                                                _new_line["LeveringsDato"] = _head_last_date.Year == 2000 ? DateTime.Now.Date : _head_last_date;
                                                            }
                                                            else
                                                            {
                                                                _new_line["LeveringsDato"] = DateTime.Now.Date;
                                                            }
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // With the line-over setting off, the last row's
                                                        // date is still parsed but not used. Only the head
                                                        // setting then chooses between the head delivery
                                                        // date and today.
                                                        if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                                        {
                                                            _new_line["LeveringsDato"] = _head_last_date.Year == 2000 ? DateTime.Now.Date : _head_last_date;
                                                        }
                                                        else
                                                        {
                                                            _new_line["LeveringsDato"] = DateTime.Now.Date;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    //using head if any or today
                                                    if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                                    {
                                                        // An empty grid has no row to copy a date from, so
                                                        // only the head setting counts here.
                                                        _new_line["LeveringsDato"] = _head_last_date.Year == 2000 ? DateTime.Now.Date : _head_last_date;
                                                    }
                                                    else
                                                    {
                                                        _new_line["LeveringsDato"] = DateTime.Now.Date;
                                                    }
                                                }
                                                //..................

                                                _ds_lines.Tables[_line_table_name].Rows.Add(_new_line);
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_new_line);
                                                // AcceptChanges marks the row as unchanged before
                                                // the line-list values are copied in by row index.
                                                // Everything later in this branch addresses the row
                                                // by _row_index, so the index must be taken before
                                                // this call.
                                                _ds_lines.AcceptChanges();

                                                // The values of n are written into the table row
                                                // found by _row_index. After this call the DataRow
                                                // variable _new_line is no longer used, and every
                                                // later step addresses the row by index.
                                                Utilities.list_converter.set_datatable_from_sales_line_list(n, _ds_lines, _line_table_name, _row_index);

                                                // identification_id and line_action are forced to 0
                                                // after the copy, which may have overwritten them
                                                // from the new sales_line_data object.
                                                _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = 0;
                                                _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                                                // The second AcceptChanges also marks the two reset
                                                // columns as unchanged. The row is therefore in the
                                                // Unchanged state when DoInsert_WOC reads it by
                                                // index.
                                                _ds_lines.AcceptChanges();

                                                // This inserts only the row at _row_index into the
                                                // database. The returned id is stored on n so the
                                                // list shown in samle_items holds the saved id.
                                                int _ret_id = ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, c.cn);
												// This remembers the new line's number. After the
												// rebind the grid row with this LinieNr is
												// activated.
												_activate_this_row = _org_line_no_returns;
                                                n.id = _ret_id;

                                                // n goes into the result list right after the
                                                // clicked line, matching the order the lines have
                                                // after renumbering.
                                                _line_list_insert_in_list.Add(n);

                                            }
                                            else if (_line_actual_list[i].LinieNr > _org_line_no)
                                            {
                                                // Every line after the split point is shifted by
                                                // one, in table order. The counter already stands at
                                                // the new line's number, so the first later line
                                                // gets that number plus one, and so on.
                                                _org_line_no_returns++;
                                                _line_actual_list[i].LinieNr = _org_line_no_returns;

                                                _line_list_insert_in_list.Add(_line_actual_list[i]);

                                                // The index i is used against both the list and the
                                                // table, which assumes
                                                // make_sales_line_data_list_from_table keeps the
                                                // table's row order.
                                                _ds_lines.Tables[_line_table_name].Rows[i]["LinieNr"] = _org_line_no_returns;
                                                // AcceptChanges on the table marks every pending row
                                                // as unchanged, not only row i, before the
                                                // single-row update is written.
                                                _ds_lines.Tables[_line_table_name].AcceptChanges();

                                                // DoUpdate_WOC writes only row i, with id as the key
                                                // column, on the shared connection. Each line after
                                                // the split is therefore its own database update
                                                // inside the loop.
                                                ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", c.cn);
                                            }
                                        } //--- for loop
                                        }
                                        finally
                                        {
                                        if (!evm.AllEventsEnabled)
                                        {
                                            evm.AllEventsEnabled = true;
                                        }
                                        }

                                        //IMPORTANT FOR ACTIVATION OF ROW SHOULD BE CALLED HERE BECAUSE AUTO INSERT OF NEW LINE.!!
                                        _bs_lines = new BindingSource();

                                        // The old BindingSource and DataSet are replaced with new
                                        // objects rather than cleared. Below, the grid is detached
                                        // with DataSource = null before the new binding is set.
                                        _ds_lines = new DataSet();


                                        // Rebind the grid to the source
                                        GridLines.DataSource = null;
                                        // The lines are read back from the database by the head
                                        // id. The grid therefore shows the stored numbering,
                                        // including the inserted line with the id it received on
                                        // insert.
                                        _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, c.da);


                                         // A head id of 0 means the order itself is not saved, so
                                         // any temporary lines loaded for id 0 are cleared.
                                         if (_head_list[0].id == 0)
                                         {
                                             _dt_lines.Rows.Clear();
                                         }

                                        // The loaded table is added to the new DataSet before
                                        // binding. DataMember then selects it by _line_table_name,
                                        // so the loaded table must carry that name for the binding
                                        // to find it.
                                        _ds_lines.Tables.Add(_dt_lines);

                                        _ds_lines.AcceptChanges();
                                        _bs_lines.DataSource = _ds_lines;

                                        _bs_lines.DataMember = _line_table_name;
                                        // SetDataBinding with an empty member binds the grid to
                                        // the BindingSource itself, whose DataMember already
                                        // points at the line table.
                                        GridLines.SetDataBinding(_bs_lines, "");


                                        // The LinieNr values are compared as text. A row that is
                                        // filtered out is left inactive.
                                        var _vis_row = GridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());

                                        if (_vis_row != null)
                                        {
                                            if (_vis_row.IsFilteredOut == false)
                                            {
                                                _vis_row.Activate();
                                                GridLines.ActiveRow.Selected = true;

                                                // ScrollRowToMiddle brings the inserted line into
                                                // view before its start cell is chosen.
                                                ScrollRowToMiddle(GridLines.ActiveRow);

                                                //focus goes to field..
                                                if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                {
                                                    // The start cell is picked by two sales settings
                                                    // checked in order. When linedate_field_tab is on,
                                                    // LeveringsDato is chosen before LinieType is even
                                                    // considered.
                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                {
                                                    GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                    GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                }
                                                else
                                                {
                                                    GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                    GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                }
                                            }
                                        }
                                        else if (GridLines.Rows.Count > 0)
                                        {
                                            //fokus ved Ny linje 
                                            GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                                            //focus goes to field..
                                            if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                            {
                                                // When the inserted line was not found, the last
                                                // grid row gets the same start-cell choice as the
                                                // inserted line would have.
                                                GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                            }
                                            else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                            {
                                                GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                            }
                                            else
                                            {
                                                GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                            }
                                        }
                                    }

                                    //lets check if grid is visible or not...
                                    if (_help_grids_visible)
                                    {
                                        // samle_items is shown or hidden by _help_grids_visible on
                                        // every Shift+F2 that passes the opening checks, even when
                                        // no line was inserted.
                                        samle_items.Visible = true;
                                    }
                                    else
                                    {
                                        samle_items.Visible = false;
                                    }
                                    //................
                                    samle_items.DataSource = null;
                                    // The summary grid is bound to the list in its new order, with
                                    // the inserted line holding its database id. When nothing was
                                    // inserted, the list is empty.
                                    samle_items.DataSource = _line_list_insert_in_list;
                                }//dispose ADO.net
                            }
                            break;
                        case Keys.F5:
                            //show value list
                            if (GridLines.ActiveRow != null &&
                               _current_cell != null)
                            {
                                // F5 is marked handled so the grid does not act on it. The value
                                // list opens only for the listed columns.
                                e.Handled = true;

                                // The column test here is exact and case-sensitive, unlike the
                                // lower-cased tests in the Ctrl+F and Shift+Tab branches. F5 in
                                // any other column is still marked handled but opens nothing.
                                if (_current_cell.Column.Key == "VareNr" ||
                                    _current_cell.Column.Key == "Betegnelse" ||
                                    _current_cell.Column.Key == "Lokation" ||
                                    _current_cell.Column.Key == "LinieType" ||
                                    _current_cell.Column.Key == "Dim")
                                {
                                    // ShowActiveCellValueList works on the grid's active cell. At
                                    // this point no other cell has been activated since
                                    // _current_cell was saved.
                                    ShowActiveCellValueList();
                                }
                            }
                            else
                            {
                                // This warning appears whenever there is no active row or no saved
                                // current cell.
                                LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            break;
                        case Keys.Delete:
                            // Delete is marked handled by default. It is released again only while
                            // a cell is in edit mode, so editing text keeps the normal delete.
                            e.Handled = true;
                            
                            // Ctrl+Delete deletes a line. The row is first selected and activated
                            // so that exactly one selected row can be checked.
                            if (e.Modifiers == Keys.Control)
                            {
                                e.Handled = true;

                                // The row is selected and activated through the active row first,
                                // and through the active cell's row as a fallback. With neither
                                // present, Selected.Rows keeps whatever selection it already had.
                                if (GridLines.ActiveRow != null)
                                {
                                    GridLines.ActiveRow.Selected = true;
                                    GridLines.ActiveRow.Activated = true;
                                }
                                else if (GridLines.ActiveCell != null)
                                {
                                    GridLines.ActiveCell.Row.Selected = true;
                                    GridLines.ActiveCell.Row.Activated = true;
                                }


                                // In edit mode Ctrl+Delete is left to the editor, and no line is
                                // deleted.
                                if (GridLines.ActiveCell != null && GridLines.ActiveCell.IsInEditMode)
                                {
                                    e.Handled = false;
                                    return;
                                }
                                
                                // Deletion goes ahead only when exactly one row is selected.
                                // Otherwise the user is told to select the whole line.
                                if (GridLines.ActiveRow != null && GridLines.Selected.Rows.Count == 1)
                                {
                                    //test with a delete function... (remove self)
                                    e.Handled = true;

                                    // Handled stays true, so the grid does not run its own delete
                                    // as well. The line is removed by DeleteKey_Pressed, which is
                                    // given true.
                                    DeleteKey_Pressed(true);
                                }
                                else
                                {
                                    // This is an information message only, and nothing is deleted.
                                    // Both no selected row and two or more selected rows lead
                                    // here.
                                    LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.salesdesk.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                // Plain Delete outside edit mode stays handled, so the grid
                                // ignores it and the key removes neither a row nor a cell value.
                                if (GridLines.ActiveCell != null && GridLines.ActiveCell.IsInEditMode)
                                {
                                    e.Handled = false;
                                    return;
                                }
                            }
                            break;
                        case Keys.F3:
                            // F3 saves the active line and moves on. On the last visible row a new
                            // line is added; on any other row focus moves to the next row. Errors
                            // are logged, not raised.
                            try
                            {
                                // This branch runs only when _line_list holds exactly one line,
                                // the active one.
                                if (_current_cell != null &&
                                    _line_list.Count == 1)
                                {
                                    // A changed row goes through validation and a VareNr check
                                    // before anything moves. An unchanged row skips validation and
                                    // goes straight to the move in the else branch below.
                                    if (GridLines.ActiveRow.DataChanged)
                                    {
                                        // The row is committed only when the change validates and
                                        // VareNr has a value. A changed row without a product
                                        // number does not move.
                                        if (validate_cell_if_changed(true) &&
                                            GridLines.ActiveRow.Cells["VareNr"] != null &&
                                            !string.IsNullOrEmpty(Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value)))
                                        {
                                            string vare = Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value);
                                            string vare_txt = Convert.ToString(GridLines.ActiveRow.Cells["Betegnelse"].Value);

                                            // UpdateData commits the pending edit to the data
                                            // source before a new line is inserted or focus moves.
                                            GridLines.UpdateData();

                                            // VisibleIndex equals VisibleRowCount - 1 only on the
                                            // last visible row. Example: with 5 visible rows, the
                                            // last one has VisibleIndex 4, and F3 there adds a new
                                            // line.
                                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                            {
                                                InsertNewLine();
                                                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                // The sent ENTER reaches the grid after this handler
                                                // returns and moves focus into the new line.
                                                SendKeys.Send("{ENTER}");
                                                e.Handled = true;
                                            }
                                            else if (GridLines.Rows.Count > 0)
                                            {
                                                // The same row is activated again and _current_cell
                                                // is re-activated, so focus returns to the cell
                                                // where F3 was pressed. Only after that is the next
                                                // row chosen.
                                                var _active_row = GridLines.ActiveRow;
                                                //this code wil move next line current active row
                                                _active_row.Activate();
                                                _active_row.Selected = true;
                                                if (_active_row != null &&
                                                   _current_cell != null)
                                                {
                                                    _current_cell.Activate();
                                                    _current_cell.Selected = true;
                                                    if (_line_list != null)
                                                    {
                                                        // id 0 with a HovedVareNr marks an unsaved line, so
                                                        // the edit is cancelled with ESCAPE. Focus then goes
                                                        // to the last row's start field and DOWN is sent.
                                                        if (_line_list[0].id == 0 &&
                                                            _line_list[0].HovedVareNr != "")
                                                        {
                                                            SendKeys.Send("{ESCAPE}");
                                                            if (GridLines.Rows.Count > 0)
                                                            {
                                                                //fokus ved Ny linje 
                                                                GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                                                                //focus goes to field..
                                                                if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                                {
                                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                                }
                                                                else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                                {
                                                                    GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                                    GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                                }
                                                                else
                                                                {
                                                                    GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                                    GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                                }
                                                                // DOWN is queued after the ESCAPE, so once this
                                                                // handler returns the grid receives them in that
                                                                // order: first the cancel, then the move down from
                                                                // the last row's start field.
                                                                SendKeys.Send("{DOWN}");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            //select next row
                                                            GridFunction.select_next_row(GridLines);


                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Without a saved cell, focus goes to the active
                                                    // row's start field, chosen by the two sales
                                                    // settings in the same order as elsewhere.
                                                    if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                    {
                                                        _active_row.Cells["LeveringsDato"].Activate();
                                                        _active_row.Cells["LeveringsDato"].Selected = true;
                                                    }
                                                    else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                    {
                                                        _active_row.Cells["LinieType"].Activate();
                                                        _active_row.Cells["LinieType"].Selected = true;
                                                    }
                                                    else
                                                    {
                                                        _active_row.Cells["VareNr"].Activate();
                                                        _active_row.Cells["VareNr"].Selected = true;
                                                    }
                                                }
                                                // EnterEditMode runs after every path in this
                                                // branch, so the user ends up in an editable cell
                                                // whichever move was made.
                                                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //row not modified in any way -- maybe just is clicked, then move one row down
                                        var _row = ((DataRowView)_bs_lines.Current).Row;
                                        // The index found here is stored in the shared _row_index
                                        // field. The choice that follows is made by VisibleIndex,
                                        // not by this table index.
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_row);

                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            InsertNewLine();
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                            SendKeys.Send("{ENTER}");
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            if (GridLines.Rows.Count > 0)
                                            {
                                                var _active_row = GridLines.ActiveRow;
                                                _active_row.Activate();
                                                _active_row.Selected = true;
                                                if (_active_row != null &&
                                                   _current_cell != null)
                                                {
                                                    _current_cell.Activate();
                                                    _current_cell.Selected = true;
                                                    //select next row
                                                    GridFunction.select_next_row(GridLines);
                                                }
                                                else
                                                {
                                                    if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                    {
                                                        _active_row.Cells["LeveringsDato"].Activate();
                                                        _active_row.Cells["LeveringsDato"].Selected = true;
                                                    }
                                                    else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                    {
                                                        _active_row.Cells["LinieType"].Activate();
                                                        _active_row.Cells["LinieType"].Selected = true;
                                                    }
                                                    else
                                                    {
                                                        _active_row.Cells["VareNr"].Activate();
                                                        _active_row.Cells["VareNr"].Selected = true;
                                                    }
                                                }
                                            }
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // F3 exceptions are caught here, so they never reach the outer
                                // catch. This log call passes only the exception, without the key
                                // or the cell details that the outer log adds.
                                Utilities.Log_files.Error_log_email("TryCatch",
                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "sales_order_form.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", 
                                    ex);
                            }
                            break;
                        case Keys.Tab:
                        // Tab and Return share one branch. Where a branch goes on to the next
                        // cell, Tab is left to the grid's own tab move, while Return is moved on
                        // by select_next_cell_by_tab.
                        case Keys.Return:
                            // Both checks test the same property, so this is a single null check
                            // on ActiveRow.
                            if(GridLines.ActiveRow == null &&
                                GridLines.ActiveRow == null)
                            {
                                break;
                            }
                            else if (e.Shift)
                            {
                                // With Shift held, the column of the saved cell decides the
                                // action, compared in lower case. Without a saved cell, Shift+Tab
                                // and Shift+Enter do nothing here.
                                if (_current_cell != null)
                                {

                                    switch (_current_cell.Column.Key.ToLower())
                                    {
                                        // In VareNr, an unsaved line (id 0) that has a HovedVareNr
                                        // is cancelled with a queued ESCAPE. Focus then moves to
                                        // the last row's start field and DOWN is queued, the same
                                        // steps the F3 branch takes.
                                        case "varenr":

                                            if (_line_list != null)
                                            {
                                                if (_line_list[0].id == 0 &&
                                                    _line_list[0].HovedVareNr != "")
                                                {
                                                    SendKeys.Send("{ESCAPE}");
                                                    if (GridLines.Rows.Count > 0)
                                                    {
                                                        //fokus ved Ny linje 
                                                        GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                                                        //focus goes to field..
                                                        if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                        {
                                                            GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                            GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                        }
                                                        else if(Landaro.Parameters.sales_settings.linetype_field_tab)
                                                        {
                                                            GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                            GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                        }
                                                        else
                                                        {
                                                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                            GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                        }


                                                        SendKeys.Send("{DOWN}");
                                                    }
                                                }
                                            }
                                            break;
                                        case "leveringsdato":
                                            if (_current_cell.DataChanged)
                                            {
                                                // validate_cell_if_changed is called with false for
                                                // the date and with true for a changed LinieType.
                                                // What the flag changes is decided inside that
                                                // method.
                                                if (validate_cell_if_changed(false))
                                                {
                                                    // For Tab the grid's own tab handling moves the
                                                    // focus. For Enter, focus is moved to the next cell
                                                    // by code.
                                                    if(e.KeyCode == Keys.Tab)
                                                    {
                                                        break;
                                                    }
                                                    // select_next_cell_by_tab is given e, so it receives
                                                    // the same event the grid will see after this
                                                    // handler returns.
                                                    GridFunction.select_next_cell_by_tab(GridLines, e);
                                                }
                                                else
                                                {
                                                    // A date that fails validation blocks Tab, so focus
                                                    // stays in the cell.
                                                    if (e.KeyCode == Keys.Tab)
                                                    {
                                                        e.Handled = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // DataChanged was already false when this branch was
                                                // entered, so this check does not stop anything.
                                                // Validation always runs here.
                                                if (_current_cell.DataChanged)
                                                {
                                                    break;
                                                }

                                                    if (validate_cell_if_changed(false))
                                                    {
                                                        if (e.KeyCode == Keys.Tab)
                                                        {
                                                            break;
                                                        }
                                                        GridFunction.select_next_cell_by_tab(GridLines, e);
                                                    }
                                                    else
                                                    {
                                                        if (e.KeyCode == Keys.Tab)
                                                        {
                                                            e.Handled = true;
                                                        }
                                                    }
                                                
                                            }
                                            break;
                                        case "linietype":
                                            if (_current_cell.DataChanged)
                                            {
                                                if (validate_cell_if_changed(true))
                                                {
                                                    // The line type before and after the edit is stored
                                                    // in fields. Up, Down and Right read
                                                    // _FakturaLineTypes_now later.
                                                    _FakturaLineTypes_before = (Landaro.Utilities.SalesLineTypes)_line_list[0].LinieType;
                                                    // GetEnumFromDescription maps the cell's display
                                                    // text to a SalesLineTypes value. The text shown in
                                                    // the LinieType cell therefore has to match an enum
                                                    // description for the checks below to match a type.
                                                    this._FakturaLineTypes_now = Landaro.Utilities.SystemEnums.GetEnumFromDescription<Utilities.SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                                                    // Vare and Manuel lines move on to the next cell.
                                                    // Tekst lines jump to Betegnelse so the text can be
                                                    // typed. Any other type leaves focus where it is.
                                                    if (this._FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Vare ||
                                                        this._FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Manuel)
                                                    {
                                                        if (e.KeyCode == Keys.Tab)
                                                        {
                                                            break;
                                                        }
                                                        GridFunction.select_next_cell_by_tab(GridLines, e);
                                                    }
                                                    else if (this._FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Tekst)
                                                    {
                                                        //bring down tekst first...
                                                        GridFunction.active_row_select_cell(GridLines, e, "Betegnelse");
                                                    }
                                                }
                                                else
                                                {
                                                    if (e.KeyCode == Keys.Tab)
                                                    {
                                                        e.Handled = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (_current_cell.DataChanged)
                                                {
                                                    break;
                                                }

                                                // This validation runs with false, while the
                                                // changed-cell path above runs it with true. The
                                                // type decision that follows uses the stored type,
                                                // not a fresh read.
                                                if (validate_cell_if_changed(false))
                                                {
                                                    // When the cell is unchanged this decision rests on
                                                    // the last stored _FakturaLineTypes_now. It is not
                                                    // read again from the row.
                                                    if (this._FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Vare ||
                                                        this._FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Manuel)
                                                    {
                                                        if (e.KeyCode == Keys.Tab)
                                                        {
                                                            break;
                                                        }
                                                        GridFunction.select_next_cell_by_tab(GridLines, e);
                                                    }
                                                    else if (this._FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Tekst)
                                                    {
                                                        //bring down tekst first...
                                                        GridFunction.active_row_select_cell(GridLines, e, "Betegnelse");
                                                    }
                                                }
                                                else
                                                {
                                                    if (e.KeyCode == Keys.Tab)
                                                    {
                                                        e.Handled = true;
                                                    }
                                                }
                                            }
                                            break;

                                        // For any other column, Shift+Tab and Shift+Enter move to
                                        // the next cell. The exception is the row's last column,
                                        // named by last_line_col and compared case-insensitively.
                                        default:
                                            // In the last column of the last visible row, DOWN is
                                            // sent instead of moving on by tab.
                                            if (_current_cell.Column.Key.ToLower() == last_line_col.ToLower())
                                            {
                                                if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                                {
                                                    // On the last visible row, the queued DOWN is
                                                    // processed as a separate key press once this
                                                    // handler has returned, instead of a tab move.
                                                    SendKeys.Send("{DOWN}");
                                                }
                                                else
                                                {
                                                    if (e.KeyCode == Keys.Tab)
                                                    {
                                                        break;
                                                    }
                                                    GridFunction.select_next_cell_by_tab(GridLines, e);
                                                }
                                            }
                                            else
                                            {
                                                if (e.KeyCode == Keys.Tab)
                                                {
                                                    break;
                                                }
                                                GridFunction.select_next_cell_by_tab(GridLines, e);
                                            }

                                            break;
                                    }
                                }
                                else
                                {
                                    // Without Shift, Tab and Enter return to the row's start field
                                    // and enter edit mode. That field is LeveringsDato, then
                                    // LinieType, then VareNr, chosen by sales settings.
                                    if (GridLines.ActiveRow == null)
                                    {
                                        break;
                                    }

                                    var _active_row = GridLines.ActiveRow;
                                    _active_row.Activate();
                                    _active_row.Selected = true;

                                    //focus goes to field..
                                    if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                    {
                                        _active_row.Cells["LeveringsDato"].Activate();
                                        _active_row.Cells["LeveringsDato"].Selected = true;
                                    }
                                    else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                    {
                                        _active_row.Cells["LinieType"].Activate();
                                        _active_row.Cells["LinieType"].Selected = true;
                                    }
                                    else
                                    {
                                        _active_row.Cells["VareNr"].Activate();
                                        _active_row.Cells["VareNr"].Selected = true;
                                    }

                                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                }
                            }
                            break;
                        case Keys.Down:
                            try
                            {
                                // Down needs both an active row and a saved cell. Without them,
                                // the key is left to the grid with Handled unchanged.
                                if (GridLines.ActiveRow != null &&
                                    _current_cell != null)
                                {
                                    //fix special cell type
                                    if (GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDownList ||
                                         GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDown)
                                    {
                                        // While a dropdown is open, Down is left to the list so
                                        // the user can scroll its items.
                                        if (GridLines.ActiveCell.DroppedDown)
                                        {
                                            e.Handled = false;
                                            break;
                                        }
                                    }
                                    //................
                                    bool YN_NextRow = false;
                                    // On the last visible row Down adds a new line. This happens
                                    // only if the current line has content: a VareNr for product
                                    // and manual lines, or a Betegnelse for text lines. Otherwise
                                    // the key is swallowed.
                                    if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1) //last row
                                    {
                                        if (GridLines.ActiveRow != null)
                                        {
                                            // _FakturaLineTypes_now is the type stored by an
                                            // earlier LinieType edit or Right move, not read from
                                            // the current row here. If it is some other type, Down
                                            // on the last row does nothing here.
                                            if (_FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Vare ||
                                                _FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Manuel)
                                            {
                                                // The VareNr test uses the first entry of
                                                // _line_list, not the grid cell, so it sees that
                                                // list's copy of the line.
                                                if (_line_list[0].VareNr != "")
                                                {
                                                    if (GridLines.ActiveRow.DataChanged)
                                                    {
                                                        // On a changed row, the new line is added only when
                                                        // validation passes, and UpdateData commits the row
                                                        // first. On an unchanged row, the line is added at
                                                        // once.
                                                        YN_NextRow = validate_cell_if_changed(true);
                                                        if (YN_NextRow)
                                                        {
                                                            GridLines.UpdateData();
                                                        }
                                                    }
                                                    else
                                                    { YN_NextRow = true; }

                                                    if (YN_NextRow)
                                                    {
                                                        InsertNewLine();
                                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                        SendKeys.Send("{ENTER}");
                                                        e.Handled = true;
                                                    }
                                                }
                                                else
                                                {
                                                    e.Handled = true;
                                                }
                                            }
                                            else if (_FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Tekst)
                                            {
                                                if (_line_list[0].Betegnelse != "")
                                                {
                                                    if (GridLines.ActiveRow.DataChanged)
                                                    {
                                                        YN_NextRow = validate_cell_if_changed(true);
                                                        if (YN_NextRow)
                                                        {
                                                            GridLines.UpdateData();
                                                        }
                                                    }
                                                    else
                                                    { YN_NextRow = true; }

                                                    if (YN_NextRow)
                                                    {
                                                        InsertNewLine();
                                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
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
                                        // On any row but the last, Down runs the same
                                        // validate-and-commit step. A failed validation skips the
                                        // move done by code and leaves Handled unset, so the grid
                                        // gets the key.
                                        if (GridLines.ActiveRow != null)
                                        {
                                            if (GridLines.ActiveRow.DataChanged)
                                            {
                                                YN_NextRow = validate_cell_if_changed(true);
                                                if (YN_NextRow)
                                                {
                                                    GridLines.UpdateData();
                                                }
                                            }
                                            else
                                            { YN_NextRow = true; }
                                        }

                                        if (YN_NextRow)
                                        {
                                            // Edit mode is left before moving down and entered
                                            // again in the cell below, so the value goes through
                                            // the normal commit path.
                                            GridLines.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                            // BelowCell keeps the column and moves one row down.
                                            // Edit mode is then entered again in the new cell.
                                            GridLines.PerformAction(UltraGridAction.BelowCell, false, false);
                                            e.Handled = true;
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The cell's key, value, text and dropdown state are added to the
                                // error log for this key.
                                string xxx = "";
                                if (_current_cell != null)
                                { xxx = "Column.Key: " + _current_cell.Column.Key + Environment.NewLine +
                                                        "Value: " + _current_cell.Value?.ToString() + Environment.NewLine +
                                                        "Text: " + _current_cell.Text + Environment.NewLine +
                                                        "DroppedDown: " + _current_cell.DroppedDown + Environment.NewLine; }

                                // The Down log carries its own tag and passes the cell details as
                                // an extra argument after the exception.
                                Utilities.Log_files.Error_log_email("TryCatch",
                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "sales_order_form.cs gridFakLin_KeyDown (#Keys.Down)",
                                    ex,
                                   "_current_cell: " + Environment.NewLine + xxx);
                            }
                            break;
                        case Keys.Up:
                            // Up reads DroppedDown from _current_cell, while Down reads it from
                            // ActiveCell. Both refer to the cell that was active when the key went
                            // down.
                            if (GridLines.ActiveRow != null &&
                               _current_cell != null)
                            {
                                // Up is ignored while the current cell's dropdown is open.
                                if (!_current_cell.DroppedDown)
                                {
                                    // YN_NextRow decides at the end whether the code moves up.
                                    // When it stays false, Handled is not set and the key is left
                                    // to the grid.
                                    bool YN_NextRow = false;
                                    if (GridLines.ActiveRow.DataChanged)
                                    {
                                        YN_NextRow = validate_cell_if_changed(true);
										
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            // On the last row an unsaved line (id 0) with no
                                            // VareNr is removed when the user moves up, instead of
                                            // being committed.
                                            if (YN_NextRow && _line_list != null && _line_list.Count() == 1)
                                            {
                                                //remove line?
                                                if (_FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Vare ||
                                                    _FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Manuel)
                                                {
                                                    //eamine varenr-
                                                    if (_line_list[0].VareNr == "" &&
                                                    _line_list[0].id == 0)
                                                    {
                                                        // RemoveTmpLine(true) is the same call Escape makes
                                                        // on a changed row. It takes away the empty new line
                                                        // instead of committing it.
                                                        RemoveTmpLine(true);
                                                    }
                                                    else
                                                    {
                                                        // A product line that has a VareNr or is already
                                                        // saved is committed with UpdateData instead of
                                                        // being removed.
                                                        GridLines.UpdateData();
                                                    }
                                                }
                                                else if (_FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Tekst)
                                                {
                                                    GridLines.UpdateData();
                                                }
                                            }
                                        }
                                        //lets end here...
                                        else
                                        {
                                            // On rows above the last, a changed row is committed
                                            // only after it validates. Otherwise no data is
                                            // written.
                                            if (YN_NextRow)
                                            {
                                                GridLines.UpdateData();
                                            }
                                        }
                                        //..........
                                    }
                                    else
                                    {
										YN_NextRow = true;
                                        // An unchanged line that is not yet saved (id 0) gets an
                                        // ESCAPE sent, which cancels the new-row edit before
                                        // moving up.
                                        if (_line_list.Count == 1 )
                                        { 
                                            if(_line_list[0].id == 0)
                                        {
                                            SendKeys.Send("{ESCAPE}");
                                        }
                                        }
                                    }

                                    // If validation failed, the cursor stays on the row.
                                    if (YN_NextRow)
                                    {
                                        GridLines.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                        // AboveCell keeps the column and moves one row up,
                                        // matching BelowCell in the Down case, and edit mode is
                                        // entered again in the new cell.
                                        GridLines.PerformAction(UltraGridAction.AboveCell, false, false);
                                        e.Handled = true;
                                        GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                    }
                                }
                            }
                            break;
                        case Keys.Left:
                            // Left needs an active row. With one, the cell is validated before any
                            // move. Without one, the branch further down handles the saved cell.
                            if (GridLines.ActiveRow != null)
                            {
                                if (GridLines.ActiveCell == null)
                                {
                                    // Left with no active cell puts focus on the LeveringsDato
                                    // cell of the active row.
                                    GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LeveringsDato"]);
                                }
                                else if (GridLines.ActiveCell != null)
                                {
                                    // When validate_cell_if_changed returns false, Handled is set
                                    // to false and no move is made by code.
                                    if (validate_cell_if_changed(true))
                                    {
                                        // In a dropdown-list cell the arrows move straight to the
                                        // neighbouring cell, because the cell has no caret to
                                        // move.
                                        if (GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDownList)
                                        {
                                            //dropdown list box
                                            switch (e.KeyCode)
                                            {
                                                case Keys.Left:
                                                    // select_previous_cell_by_tab moves focus to the
                                                    // cell before the active one, the way Shift+Tab
                                                    // would.
                                                    GridFunction.select_previous_cell_by_tab(GridLines, e);
                                                    break;
                                                case Keys.Right:
                                                    GridFunction.select_next_cell_by_tab(GridLines, e);
                                                    break;
                                                default:
                                                    e.Handled = false;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // eamine the cell value...

                                            //defult set to false
                                            bool _cntrl = false;
                                            bool _only_left_cursor = false;
                                            bool _start_spaces_left_cur = false;
                                            bool _end_spaces_right_cur = false;

                                            if (GridLines.ActiveCell.IsInEditMode)
                                            {
                                                // Leading and trailing spaces are counted so a caret
                                                // inside padding counts as being at the text edge.
                                                // Example: "  ab" gives cnt_start_spaces 2, so a
                                                // caret at 2 counts as the start.
                                                int cnt_start_spaces = GridLines.ActiveCell.Text.Length - GridLines.ActiveCell.Text.TrimStart(' ').Length;
                                                int cnt_end_spaces = GridLines.ActiveCell.Text.Length - GridLines.ActiveCell.Text.TrimEnd(' ').Length;

                                                //nedenstående virker ikke ved tal eller tom celle - derfor TrimStart
                                                if (GridLines.ActiveCell.IsInEditMode &&
                                                    GridLines.ActiveCell.SelLength == GridLines.ActiveCell.Text.Length &&
                                                    !string.IsNullOrEmpty(GridLines.ActiveCell.Text))
                                                {
                                                    // _cntrl marks that the whole non-empty text is
                                                    // selected. Left then collapses the selection to the
                                                    // start instead of leaving the cell. Example: "abc"
                                                    // fully selected gives SelLength 3, equal to Length
                                                    // 3.
                                                    _cntrl = true;
                                                }
                                                //....................

                                                if (GridLines.ActiveCell.SelStart == 0  ||
                                                    GridLines.ActiveCell.SelStart == cnt_start_spaces)
                                                {
                                                    _start_spaces_left_cur = true;
                                                }

                                                // The end test compares SelStart with the count of
                                                // trailing spaces, not with Length minus that count.
                                                // For " ab " the caret at position 1 counts as the
                                                // end.
                                                if (GridLines.ActiveCell.SelStart == GridLines.ActiveCell.Text.Length  ||
                                                    GridLines.ActiveCell.SelStart == cnt_end_spaces)
                                                {
                                                    _end_spaces_right_cur = true;
                                                }
                                            }
                                            else
                                            {
                                                // Outside edit mode both Left and Right go straight
                                                // to the neighbouring cell.
                                                _only_left_cursor = true;
                                            }

                                            switch (e.KeyCode)
                                            {
                                                case Keys.Left:
                                                    if (_cntrl)
                                                    {
                                                        // Setting SelLength to 0 after SelStart to 0 leaves
                                                        // the caret at the start with nothing selected.
                                                        GridLines.ActiveCell.SelStart = 0;
                                                        GridLines.ActiveCell.SelLength = 0;
                                                    }
                                                    else
                                                    {
                                                        if (_start_spaces_left_cur || _only_left_cursor)
                                                        {
                                                            // At the start of the text, or outside edit mode,
                                                            // Left leaves the cell and goes to the previous one.
                                                            GridFunction.select_previous_cell_by_tab(GridLines, e);
                                                        }
                                                        else
                                                        {
                                                            // Left inside the text moves the caret back by one.
                                                            GridLines.ActiveCell.SelStart = GridLines.ActiveCell.SelStart - 1;
                                                        }
                                                    }
                                                    break;
                                                case Keys.Right:
                                                    if (_cntrl)
                                                    {
                                                        GridLines.ActiveCell.SelStart = GridLines.ActiveCell.Text.Length;
                                                    }
                                                    else
                                                    {
                                                        if (_end_spaces_right_cur || _only_left_cursor)
                                                        {
                                                            // Before the cell is left, the line type is read
                                                            // again from the row. Later Down and Up presses then
                                                            // see the type now shown in the LinieType cell.
                                                            this._FakturaLineTypes_before = (Landaro.Utilities.SalesLineTypes)_line_list[0].LinieType;
                                                            this._FakturaLineTypes_now = Landaro.Utilities.SystemEnums.GetEnumFromDescription<Utilities.SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                                                            if (this._FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Tekst &&
                                                                _current_cell.Column.Key.ToLower()=="betegnelse")
                                                            {
                                                                //activate row will select betegnelse..
                                                                GridFunction.active_row_select_cell(GridLines, e, "Betegnelse");
                                                            }
                                                            else
                                                            {
                                                                GridFunction.select_next_cell_by_tab(GridLines, e);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Inside the text, Right is left to the editor,
                                                            // which moves the caret by itself.
                                                            e.Handled = false;
                                                        }
                                                    }
                                                    break;
                                                default:
                                                    e.Handled = false;
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A cell that fails validation leaves the key to the grid,
                                        // with no move made by code.
                                        e.Handled = false;
                                    }
                                }
                                else
                                {
                                    e.Handled = false;
                                }
                            }
                            else
                            {
                                // The branches from here on run only when ActiveRow is null. The
                                // outer case is Keys.Left, so the ShiftKey and J tests below never
                                // match and only the auto-complete branch can run.
                                if (_current_cell != null)
                                {
                                    if (e.Control &&
                                        e.KeyCode == Keys.ShiftKey)
                                    {
                                        // Ctrl+Shift opens the calculator for the numeric columns.
                                        // It is seeded with the cell text, or with the value when
                                        // the text parses to 0, and writes back only on OK.
                                        if (new string[] { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" }.Any(x => x == _current_cell.Column.Key))
                                        {
                                            decimal _test = 0;
                                            decimal.TryParse(_current_cell.Text, out _test);

                                            if (_test == 0)
                                            {
                                                decimal.TryParse(_current_cell.Value?.ToString(), out _test);
                                            }

                                            decimal _calc_value = 0;
                                            // The calculator form is shown modally and disposed
                                            // after its result has been read.
                                            Landaro.Functions.Landaro_calculator c = new Landaro.Functions.Landaro_calculator();
                                            if (_test != 0)
                                            {
                                                // Seeding uses the decimal format string from
                                                // GlobalVar. A value of 0 starts the calculator
                                                // empty instead of showing 0.
                                                c.ultraCalculator1.ParseString(_test.ToString(Utilities.GlobalVar.use_decimals_format));
                                            }
                                            c.ShowDialog();

                                            if (c.DialogResult == DialogResult.OK)
                                            {
                                                // The display value is formatted and then parsed
                                                // again. If parsing fails, the cell is set to 0.
                                                decimal.TryParse(c.ultraCalculator1.DisplayValue.ToString(Utilities.GlobalVar.use_decimals_format), out _calc_value);
                                                _current_cell.Value = _calc_value;
                                            }

                                            c.Dispose();
                                        }
                                    }
                                    else if (e.Control && e.KeyCode == Keys.J)
                                    {
                                        //load retention product... if available..
                                        if (_current_cell.Column.Key == "VareNr")
                                        {
                                            // Jumping to the product catalogue needs a saved,
                                            // unchanged line of type Vare with a product number.
                                            if (!GridLines.ActiveRow.DataChanged)
                                            {
                                                // The line type is compared by its display text
                                                // "Vare", not through the enum.
                                                if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                                                {
                                                    if (_line_list != null &&
                                                        _line_list[0].id > 0)
                                                    {
                                                        string v_no = _current_cell.Value.ToString();
                                                        if (v_no != "")
                                                        {
                                                            // The jump happens only when the static product data
                                                            // is loaded. Otherwise the press does nothing and
                                                            // shows no message.
                                                            if (Utilities.ProductTools.is_static_product_loaeded())
                                                            {
                                                                JumpToForm.ProductCatalogue(0, Landaro.Utilities.active_status.All, v_no, true);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Any other line type only shows an information
                                                    // message.
                                                    LandaroMessageBox.Show("Kun linjetype vare, kan springe til produktkartoteket!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                            }
                                            else
                                            {
                                                LandaroMessageBox.Show("Linje skal være gemt, før man kan springe til produktkartoteket!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //auto complete with TAB or ENTER
                                        if (_current_cell.Column.Key == "VareNr" &&
                                       Landaro.Parameters.sales_settings.sales_product_lines_auto_complete &&
                                       TabEnterReturn_pressed == false)
                                        {
                                            // Auto-complete runs only in VareNr, only when the
                                            // setting is on, and only when the key did not come
                                            // from a Tab or Enter press.
                                            Product_assistant.TextChanged();
                                        }
                                    }
                                }
                            }

                            break;
                        case Keys.Right:
                            // Right uses the same caret rules as Left, except that every branch
                            // here sets Handled to false, so the grid also acts on the key.
                            if (GridLines.ActiveRow != null)
                            {
                                // The active cell is read once into _active_cell. The steps below
                                // act on that cell even after a move changes the grid's active
                                // cell, for example when its column key is read after
                                // select_next_cell_by_tab.
                                var _active_cell = GridLines.ActiveCell;

                                if (_active_cell == null)
                                {
                                    // As with Left, a row with no active cell puts focus on its
                                    // LeveringsDato cell.
                                    GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LeveringsDato"]);
                                }
                                else if (_active_cell != null)
                                {
                                    //first save data...
                                    if (validate_cell_if_changed(true))
                                    {
                                        if (_active_cell.StyleResolved == ColumnStyle.DropDownList)
                                        {
                                            //dropdown list
                                            switch (e.KeyCode)
                                            {
                                                case Keys.Left:
                                                    GridFunction.select_previous_cell_by_tab(GridLines, e);
                                                    break;
                                                case Keys.Right:
                                                    GridFunction.select_next_cell_by_tab(GridLines, e);
                                                    break;
                                                default:
                                                    e.Handled = false;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            bool _cntrl = false;
                                            bool _end_of_text_right_cur = false;
                                            bool _start_of_text_left_cur = false;
                                            Int32 _num_of_start_spaces = 0;
                                            Int32 _num_of_end_spaces = 0;

                                            if (_active_cell.IsInEditMode)
                                            {
                                                //nedenstående virker ikke ved tal eller tom celle - derfor TrimStart
                                                if (_active_cell.IsInEditMode &&
                                                    _active_cell.SelLength == _active_cell.Text.Length &&
                                                    !string.IsNullOrEmpty(_active_cell.Text))
                                                {
                                                    // This is the same full-selection test as in the
                                                    // Left case: the whole non-empty text is selected.
                                                    _cntrl = true;
                                                }

                                                //check for antal spaces
                                                _num_of_start_spaces = _active_cell.Text.Length - _active_cell.Text.TrimStart(' ').Length; //count left spaces
                                                _num_of_end_spaces = _active_cell.Text.Length - _active_cell.Text.TrimEnd(' ').Length; //count right spaces

                                                //check if actual cell cursor is at end or start...
                                                if (_active_cell.SelStart == 0 ||
                                                  _active_cell.SelStart == _num_of_start_spaces)
                                                {
                                                    _start_of_text_left_cur = true;
                                                }

                                                // The end test compares SelStart with the text
                                                // length less the trailing-space count.
                                                if (_active_cell.SelStart == _active_cell.Text.Length ||
                                                    _active_cell.SelStart == _active_cell.Text.Length - _num_of_end_spaces)
                                                {
                                                    // Example: " ab " has Length 4 and one trailing
                                                    // space, so a caret at 3 or at 4 counts as the end.
                                                    _end_of_text_right_cur = true;
                                                }
                                            }
                                            else
                                            {
                                                // Outside edit mode, both arrows count as being at
                                                // the text edge and leave the cell.
                                                _end_of_text_right_cur = true;
                                            }

                                            switch (e.KeyCode)
                                            {
                                                case Keys.Left:
                                                    if (_cntrl)
                                                    {
                                                        _active_cell.SelStart = 0;
                                                        _active_cell.SelLength = 0;
                                                        e.Handled = false;
                                                        break;
                                                    }

                                                    if (_start_of_text_left_cur || _end_of_text_right_cur)
                                                    {
                                                        GridFunction.select_previous_cell_by_tab(GridLines, e);
                                                        e.Handled = false;
                                                        break;
                                                    }

                                                    _active_cell.SelStart = _active_cell.SelStart - 1;
                                                    break;
                                                case Keys.Right:
                                                    if (_cntrl)
                                                    {
                                                        _active_cell.SelStart = _active_cell.Text.Length;
                                                        e.Handled = false;
                                                        break;
                                                    }
                                                    // The condition repeats the same flag, so only the
                                                    // end-of-text state decides the move.
                                                    if (_end_of_text_right_cur || _end_of_text_right_cur)
                                                    {
                                                        // The line type is refreshed from the row here, as
                                                        // in the Left case, so the Tekst check below sees
                                                        // the current LinieType text.
                                                        this._FakturaLineTypes_before = (Landaro.Utilities.SalesLineTypes)_line_list[0].LinieType;
                                                        this._FakturaLineTypes_now = Landaro.Utilities.SystemEnums.GetEnumFromDescription<Utilities.SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                                                        if (this._FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Tekst &&
                                                            _active_cell.Column.Key.ToLower() == "betegnelse")
                                                        {
                                                            //activate row will select betegnelse..
                                                            GridFunction.active_row_select_cell(GridLines, e, "Betegnelse");
                                                        }
                                                        else
                                                        {
                                                            GridFunction.select_next_cell_by_tab(GridLines, e);
                                                        }
                                                        e.Handled = false;
                                                        break;
                                                    }
                                                    e.Handled = false;
                                                    break;
                                                default:
                                                    e.Handled = false;
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        e.Handled = false;
                                    }
                                }
                                else
                                {
                                    e.Handled = false;
                                }
                            }
                            else
                            {
                                //NULL no... current cell
                                if (_current_cell != null)
                                {
                                    // Ctrl+Shift with no active row opens the same calculator as
                                    // in the Left case, and the result goes into the saved cell on
                                    // OK.
                                    if (e.Control && e.KeyCode == Keys.ShiftKey)
                                    {
                                        if (new string[] { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" }.Any(x => x == _current_cell.Column.Key))
                                        {
                                            decimal _test = 0; //because SelText != null!!
                                            decimal.TryParse(_current_cell.Text, out _test);

                                            if (_test == 0)
                                            {
                                                decimal.TryParse(_current_cell.Value?.ToString(), out _test);
                                            }

                                            decimal _calc_value = 0;
                                            Landaro.Functions.Landaro_calculator c = new Landaro.Functions.Landaro_calculator();
                                            if (_test != 0)
                                            {
                                                c.ultraCalculator1.ParseString(_test.ToString(Utilities.GlobalVar.use_decimals_format));
                                            }
                                            c.ShowDialog();

                                            if (c.DialogResult == DialogResult.OK)
                                            {
                                                decimal.TryParse(c.ultraCalculator1.DisplayValue.ToString(Utilities.GlobalVar.use_decimals_format), out _calc_value);
                                                _current_cell.Value = _calc_value;
                                            }

                                            c.Dispose();
                                        }
                                    }
                                }

                            }
                            break;
                        case Keys.M:
                            // make size calculation...
                            if (new string[] { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" }.Any(x => x == _current_cell.Column.Key))
                            {
                                // Handlers are detached so that writing the price cells does not
                                // fire the update and row-init logic. Both are attached again at
                                // the end, including when no dialog was shown.
                                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                GridLines.InitializeRow -= GridLines_InitializeRow;
                                try
                                {

                                // Plain M in these columns detaches and reattaches the handlers
                                // and does nothing else. Only Ctrl+M opens the size dialog.
                                if (e.Control)
                                {
                                    // sc is created for this press and disposed after its values
                                    // are read. ActiveControl puts the caret in the length box
                                    // first.
                                    Landaro.Functions.Calc_price_on_size sc = new Landaro.Functions.Calc_price_on_size();
                                    sc.ActiveControl = sc.tbx_length;

                                    if (sc.ShowDialog() == DialogResult.OK)
                                    {
                                        // The static product is looked up by the row's VareNr. A
                                        // null result keeps every base price at 0, so all three
                                        // new prices become 0.
                                        var _temp_product = Utilities.ProductTools.GetStaticProduct(Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value));

                                        // The calculation type stays at -1 when no option is
                                        // chosen, and then the switch leaves the line as it is.
                                        int _calc_type_id = -1;
                                        if (sc.rdo_calc_type.Value != null)
                                        {
                                            int.TryParse(Convert.ToString(sc.rdo_calc_type.Value), out _calc_type_id);
                                        }

                                        decimal _bred = 0;
                                        if (sc.tbx_width.Value != null)
                                        {
                                            // A width or length that fails to parse stays 0. With
                                            // perimeter pricing, length 3 and no width then gives
                                            // 3*2 = 6 units. With area pricing it gives 0.
                                            decimal.TryParse(Convert.ToString(sc.tbx_width.Value), out _bred);
                                        }

                                        decimal _lang = 0;
                                        if (sc.tbx_length.Value != null)
                                        {
                                            decimal.TryParse(Convert.ToString(sc.tbx_length.Value), out _lang);
                                        }

                                        string _orig_tekst = GridLines.ActiveRow.Cells["Betegnelse"].Text;

                                        decimal _oorg_sales_price = 0;
                                        decimal _org_cost_price = 0;
                                        decimal _org_list_price = 0;

                                        string _org_sales_type = "";

                                        if (_temp_product != null)
                                        {
                                            // The product's StdKostDiscount is used as the base
                                            // for the sales price, StdKost for the cost price, and
                                            // StdSalg for the list price.
                                            if (_temp_product.StdKostDiscount.HasValue)
                                            { decimal.TryParse(Convert.ToString(_temp_product.StdKostDiscount), out _oorg_sales_price); }

                                            if (_temp_product.StdKost.HasValue)
                                            { decimal.TryParse(Convert.ToString(_temp_product.StdKost), out _org_cost_price); }

                                            if (_temp_product.StdSalg.HasValue)
                                            { decimal.TryParse(Convert.ToString(_temp_product.StdSalg), out _org_list_price); }

                                            // Enhedsalg is the unit text put after the measures in
                                            // the new Betegnelse. Without it, the unit is an empty
                                            // string.
                                            if (_temp_product.Enhedsalg != null)
                                            { _org_sales_type = Convert.ToString(_temp_product.Enhedsalg); }
                                        }

                                        string _new_tekst="";
                                        decimal _new_sale_price=0;
                                        decimal _new_cost_price = 0;
                                        decimal _new_list_price = 0;

                                        switch (_calc_type_id)
                                        {
                                            case 0:
                                                // Type 0 prices by perimeter. Example: length 3 and
                                                // width 2 give 3*2 + 2*2 = 10 units, so a base price
                                                // of 5 becomes 50.
                                                decimal _antal = (_lang * 2) + (_bred * 2);

                                                // A new line "Mål:" is appended, with the width
                                                // first, then the length, each followed by the unit.
                                                // Example: width 2, length 3 and unit m give "Mål:2
                                                // m x 3 m".
                                                _new_tekst = _orig_tekst + Environment.NewLine + "Mål:" + Convert.ToString(_bred) + " " + _org_sales_type + " x " + Convert.ToString(_lang) + " " + _org_sales_type;

                                                // All three prices are multiplied by the same unit
                                                // count, so their ratio to each other stays the same
                                                // as on the product.
                                                _new_sale_price = _oorg_sales_price * _antal;
                                                _new_cost_price = _org_cost_price * _antal;
                                                _new_list_price = _org_list_price * _antal;

                                                GridLines.ActiveRow.Cells["Betegnelse"].Value = _new_tekst;
                                                // Perimeter prices are rounded to 5 decimals, half
                                                // away from zero.
                                                GridLines.ActiveRow.Cells["list_price"].Value = Math.Round(_new_list_price,5, MidpointRounding.AwayFromZero);
                                                GridLines.ActiveRow.Cells["VareKøbsPris"].Value = Math.Round(_new_cost_price, 5, MidpointRounding.AwayFromZero);
                                                GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(_new_sale_price, 5, MidpointRounding.AwayFromZero);
                                                break;
                                            case 1:

                                                // Type 1 prices by area. Example: length 3 and width
                                                // 2 give 6 units, so a base price of 5 becomes 30.
                                                // These values are not rounded.
                                                decimal _antal1 = _lang * _bred;

                                                // The text gets the area value, not the two
                                                // measures.
                                                _new_tekst = _orig_tekst + Environment.NewLine + "Mål:" + Convert.ToString(_bred * _lang) + " " + _org_sales_type;

                                                _new_sale_price = _oorg_sales_price * _antal1;
                                                _new_cost_price = _org_cost_price * _antal1;
                                                _new_list_price = _org_list_price * _antal1;

                                                // Example: width 2 and length 3 with unit m append
                                                // "Mål:6 m" to the description.
                                                GridLines.ActiveRow.Cells["Betegnelse"].Value = _new_tekst;
                                                GridLines.ActiveRow.Cells["list_price"].Value = _new_list_price;
                                                GridLines.ActiveRow.Cells["VareKøbsPris"].Value = _new_cost_price;
                                                GridLines.ActiveRow.Cells["Pris"].Value = _new_sale_price;
                                                break;
                                            default:
                                                break;
                                        }

                                        int _act_id = -1;
                                        // A missing or unparsable Id gives 0, because a failed
                                        // TryParse sets the out value to 0.
                                        int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Id"].Value), out _act_id);

                                        var _line_actual_list = new List<sales_line_data>();
                                        _line_actual_list = null;
                                        // The list is built for the active line's Id only, and the
                                        // totals are calculated again before they are written
                                        // back.
                                        _line_actual_list = Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], _act_id);

                                        // The three calculations run in order on the same list
                                        // entry: line total, then the excise total, which also
                                        // takes the head, then VAT with the flag true.
                                        Landaro.Utilities.order_calculate.calc_sales_line_total(_line_actual_list[0]);
                                        // The excise total takes the order head, so _head_list
                                        // must hold at least one entry here.
                                        Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_actual_list[0]);
                                        Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_actual_list[0], true);

                                        //update grid
                                        var current_row = ((DataRowView)_bs_lines.Current).Row;
                                        // The row to write back is found through the binding
                                        // source's current row, not through _act_id.
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
                                        // The row is saved to the database only when the table
                                        // update reports success.
                                        if (Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_actual_list, _ds_lines, _line_table_name, _row_index))
                                        {
                                            using (Landaro.DAL.db_conn c = new DAL.db_conn(this.Name))
                                            {
                                                // The database write uses a connection opened only
                                                // for this update and disposed by the using block,
                                                // with id as the key column.
                                                ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", c.cn);
                                            }
                                        }
                                    }
                                    // sc is disposed whether the dialog returned OK or not. The
                                    // finally below then attaches both grid handlers again.
                                    sc.Dispose();
                                }
                                }
                                finally
                                {
                                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                GridLines.InitializeRow += GridLines_InitializeRow;
                                }
                            }
                            break;
                        // Keys without a case pass through unchanged, and the grid handles them as
                        // usual.
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer log records the key and the current cell's text and column key. The
                // date separators, spaces and colons are replaced so the timestamp can be used in
                // a log name.
                Utilities.Log_files.Error_log_email("TryCatch",
                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "sales_order_form.cs GridLines_KeyDown(#FULL)", ex,
                                    "e.KeyCode: " + e.KeyCode.ToString() + Environment.NewLine +
                                    "_current cell value / column name: " +
                                    _current_cell?.Text + " / " +
                                    _current_cell?.Column.Key
                                    );
            }
        }
    }
}
