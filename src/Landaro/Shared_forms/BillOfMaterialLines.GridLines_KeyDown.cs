/*
 * Handles key presses on the bill-of-materials lines grid. It copies the active cell into
 * _current_cell and then switches on the key code inside one try/catch that logs any exception and
 * swallows it. Escape, F3, Tab, Return and the arrow keys run validate_cell_if_changed before they
 * commit or move, and may add a new line with InsertNewLine when focus leaves the last visible
 * row. Shift+F2 inserts a line in the middle, renumbers the lines after it in the database and
 * rebinds the grid from FAKLIN_TMP. Ctrl+M and Ctrl+Shift write computed values into numeric
 * cells. Branches that change cells in code detach AfterCellUpdate, and also InitializeRow for
 * Ctrl+M, then attach them again.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Shared_forms.Orders;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Landaro.Utilities.Password;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.Enities.order_class;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_release_order_class;
using static Landaro.Utilities.Enities.SalesFakDest_Enities;
using static Landaro.Utilities.Enities.user_setting_value_class;

using static Landaro.Shared_forms.Email_Control;
using static Landaro.Utilities.ImportOrderTools;
using static Landaro.Utilities.ProductEnities;
using System.Security.Policy;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines
    {
        #region Keydown F, M, N, F5, F3........



        /// <summary>
        /// KeyDown handler for GridLines. Whether the grid goes on to apply its own behaviour for
        /// the key depends on e.Handled, or for Ctrl+F on e.SuppressKeyPress, as each branch sets
        /// it. Several branches read the shared fields _FakturaLineTypes_now, _line_list and
        /// _row_index, which other handlers of the form also set. So a branch that does not re-read
        /// the line type acts on the last value stored. An exception in any branch except F3 and
        /// Down reaches the outer catch, which logs the key code and the current cell.
        /// </summary>
        private void GridLines_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Reset on every key press so a cell from an earlier press is never used. When no
                // cell is active _current_cell stays null, and many branches below test for that
                // and do nothing.
                _current_cell = null;
                if (GridLines.ActiveCell != null)
                {
                    _current_cell = GridLines.ActiveCell;
                }
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        // Escape acts only when the active row has uncommitted edits. On an
                        // unchanged row the key is left to the grid's own handling.
                        if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
                        {
                            // AfterCellUpdate is detached so that removing the line and
                            // reactivating cells in code does not run the update handler. It is
                            // attached again once the block is done.
                            GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
                            RemoveTmpLine(true);
                            // When removing the line leaves the grid empty, a fresh line is
                            // inserted and opened for editing, so the user always has a line to
                            // type into.
                            if (GridLines.Rows.Count == 0)
                            {
                                InsertNewLine();
                                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                            }
                            else if (GridLines.Rows.Count > 0)
                            {
                                // A row is still active, so focus goes back to the same column the
                                // user was in, found by the column key saved before the switch.
                                if (GridLines.ActiveRow != null)
                                {
                                    if (_current_cell != null)
                                    {
                                        GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                        GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                        GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);

                                    }
                                }
                                else
                                {
                                    // No row is active, so the binding source's current item is
                                    // looked up in the table by reference. Its table index is then
                                    // used as a grid row index, which relies on grid rows being in
                                    // the same order as the table rows.
                                    DataRow selected_row = ((DataRowView)_bs_lines.Current).Row;
                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(selected_row);

                                    GridLines.Rows[_row_index].Activate();
                                    GridLines.ActiveRow.Selected = true;
                                    // Activate at the line above makes this test true in practice.
                                    // Focus then returns to the saved column as in the branch
                                    // above.
                                    if (GridLines.ActiveRow != null)
                                    {
                                        if (_current_cell != null)
                                        {
                                            GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                            GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        }
                                    }
                                }
                            }
                            // Attached again on every path through the Escape block, whether a row
                            // was reactivated or a new line was inserted.
                            GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                        }
                        break;

                    case Keys.N:
                        // Only Ctrl+N is handled, by Control_N. A plain N falls through so it can
                        // be typed into the cell.
                        if (e.Control)
                        {
                            Control_N(e);
                        }
                        break;

                    case Keys.F:
                        if (e.Control)
                        {
                            // Ctrl+F needs a current cell, an active row and an active cell. The
                            // column compare is case-insensitive, so "Betegnelse", "note" and any
                            // other casing of these two all qualify.
                            if (_current_cell != null && GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                            {
                                if (_current_cell.Column.Key.ToLower() == "betegnelse"
                                    || _current_cell.Column.Key.ToLower() == "note")
                                {
                                    // Stops the F character from reaching the cell text while the
                                    // fixed-text dialog is in use.
                                    e.SuppressKeyPress = true;
                                    using (db_conn enterprise_conn = new db_conn(this.Name))
                                    {
                                        // The small wait form shows while the fixed texts with
                                        // kind 2 are loaded. It is closed and disposed before the
                                        // search dialog opens, so it never stays over that dialog.
                                        _runWaitForm = new WaitFormSmall();
                                        _runWaitForm.Show();
                                        _runWaitForm.SetLoaderText("Indlæser.. [ Faste tekster ]..", waitSpeed: 500);
                                        DataTable dt = db_text_archiv_func.Get_form_fixed_texts(2, enterprise_conn.da);
                                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", waitSpeed: 200);
                                        _runWaitForm.CloseWaitForm(waitSpeed: 200);
                                        _runWaitForm.Dispose();
                                        DialogResult dialog_result = DialogResult.None;
                                        // search_of_fixed_text returns the chosen text and reports
                                        // the dialog outcome through the ref argument. The text is
                                        // appended only when the user pressed OK and the result is
                                        // not empty.
                                        string result = F5_search.search_of_fixed_text(dt, "", ref dialog_result, "Text");
                                        if (dialog_result == DialogResult.OK && result != "")
                                        {
                                            if (GridLines.ActiveRow != null)
                                            {
                                                GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                                                // The text always goes to Betegnelse, even when
                                                // Ctrl+F was pressed in the note column. It is added
                                                // after a line break, and a null value becomes an
                                                // empty string through ?., so an empty cell ends up
                                                // with a leading line break. For example, "Frame"
                                                // and a chosen "Painted" give "Frame", a new line,
                                                // then "Painted".
                                                GridLines.ActiveRow.Cells["Betegnelse"].Value = GridLines.ActiveRow.Cells["Betegnelse"].Value?.ToString() + Environment.NewLine + result;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case Keys.F2:
                        // Shift+F2 inserts below the selected line only when _line_list holds a
                        // saved line (id above 0) and the active row is not the last visible row.
                        // At the last row, F3 and Down add lines through InsertNewLine instead.
                        if (e.Shift && _line_list != null && _line_list[0].id > 0 && GridLines.DisplayLayout.ActiveRow.VisibleIndex != GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                        {
                            using (db_conn enterprise_conn = new db_conn(this.Name))
                            {
                                // lv_dato is the head's delivery date. The year-2000 value marks
                                // that no head date is set, and the date rules below test for it.
                                DateTime lv_dato = new DateTime(2000, 1, 1);
                                if (_head_list != null) lv_dato = _head_list[0].LeveringsDato != null ? (DateTime)_head_list[0].LeveringsDato : new DateTime(2000, 1, 1);
                                _line_list_insert_in_list = new List<sales_line_data>();
                                sales_line_data sales_line_data = new sales_line_data();
                                // Both start at the selected line's number. new_linie_nr is raised
                                // by one for the new line and again for each line after it, so it
                                // always holds the number given out last.
                                short line_nr_to_selected = _line_list[0].LinieNr;
                                short new_linie_nr = _line_list[0].LinieNr;
                                //Opret varelinje her
                                List<sales_line_data> list = new List<sales_line_data>();
                                list = null;
                                // The list is built from the table rows, and the loop below
                                // indexes both the list and the table's Rows with the same i. The
                                // list must therefore have the same count and order as the table.
                                list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
                                int _activate_this_row = 0;
                                _line_list_insert_in_list = new List<sales_line_data>();
                                if (list != null && _head_list != null)
                                {
                                    // Grid events are turned off while rows are added and
                                    // renumbered, so these changes in code do not run the grid's
                                    // event handlers. After the loop they are turned on again
                                    // whatever their state was on entry.
                                    GridEventManager emb = GridLines.EventManager;
                                    if (emb.AllEventsEnabled) emb.AllEventsEnabled = false;
                                    for (int i = 0; i <= list.Count() - 1; i++)
                                    {
                                        if (list[i].LinieNr < line_nr_to_selected)
                                        {
                                            _line_list_insert_in_list.Add(list[i]);
                                        }
                                        else if (list[i].LinieNr == line_nr_to_selected)
                                        {
                                            _line_list_insert_in_list.Add(list[i]);

                                            //New line....................................................................
                                            sales_line_data = new sales_line_data();
                                            new_product_to_list(sales_line_data);
                                            new_linie_nr += 1;
                                            sales_line_data.LinieNr = new_linie_nr;
                                            sales_line_data.Company = GlobalVar.ActiveId;
                                            sales_line_data.BilagsType = 4;
                                            sales_line_data.BilagsNr = _head_list[0].BilagsNr;

                                            // The object gets line type 1, while the table row
                                            // below takes sales_settings.sales_default_linetype.
                                            sales_line_data.LinieType = 1;

                                            sales_line_data.Antal = (decimal)1.00m;

                                            sales_line_data.came_from = "";
                                            sales_line_data.c_date = DateTime.Now;
                                            sales_line_data.c_by = GlobalVar._CurrentUserId;
                                            sales_line_data.m_date = DateTime.Now;
                                            sales_line_data.m_by = GlobalVar._CurrentUserId;
                                            sales_line_data.FakHvd_id = _head_list[0].id;
                                            sales_line_data.TransaktionsArt = "F";
                                            sales_line_data.Dim = _head_list[0].Dim;

                                            // NewRow plus InitNewRecord gives a row with the
                                            // table's schema. The explicit assignments that follow
                                            // set the key and audit columns, and the row also gets
                                            // LevAntal 1, which the object does not set.
                                            DataRow row_line = _ds_lines.Tables[_line_table_name].NewRow();
                                            NewRecord.InitNewRecord(this._ds_lines.Tables[_line_table_name], row_line);


                                            row_line["Company"] = GlobalVar.ActiveId;
                                            row_line["BilagsType"] = 4;
                                            row_line["BilagsNr"] = _head_list[0].BilagsNr;
                                            row_line["LinieNr"] = new_linie_nr;
                                            row_line["LinieType"] = Landaro.Parameters.sales_settings.sales_default_linetype;
                                            row_line["Antal"] = (decimal)1.00m;
                                            row_line["LevAntal"] = (decimal)1.00m;
                                            row_line["came_from"] = "";
                                            row_line["c_date"] = DateTime.Now;
                                            row_line["c_by"] = GlobalVar._CurrentUserId;
                                            row_line["m_date"] = DateTime.Now;
                                            row_line["m_by"] = GlobalVar._CurrentUserId;
                                            row_line["FakHvd_id"] = _head_list[0].id;
                                            row_line["TransaktionsArt"] = "F";
                                            //Dim = byttes ALTSÅ IKKE
                                            if (GridLines.Rows.Count >= 1)
                                            {
                                                DateTime ld_dato = new DateTime(2000, 1, 1);
                                                // The delivery date is read from the selected line,
                                                // the line the new one goes under. If parsing fails,
                                                // ld_dato falls back to the year 2000 and is
                                                // treated as unset.
                                                if (!DateTime.TryParse(_ds_lines.Tables[_line_table_name].Rows[i]["LeveringsDato"].ToString(), out ld_dato)) ld_dato = new DateTime(2000, 1, 1);
                                                if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over)
                                                {

                                                    if (ld_dato.Year != 2000)
                                                    {
                                                        row_line["LeveringsDato"] = ld_dato.Date;
                                                    }
                                                    else if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                                    {
                                                        // The line above had no usable date, so the head
                                                        // date is used, or today when the head date is also
                                                        // the year-2000 marker.
                                                        row_line["LeveringsDato"] = lv_dato.Year == 2000 ? DateTime.Now.Date : lv_dato;
                                                    }
                                                    else
                                                    {
                                                        row_line["LeveringsDato"] = DateTime.Now.Date;
                                                    }
                                                }
                                                else if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                                {
                                                    row_line["LeveringsDato"] = lv_dato.Year == 2000 ? DateTime.Now.Date : lv_dato;
                                                }
                                                else
                                                {
                                                    row_line["LeveringsDato"] = DateTime.Now.Date;
                                                }
                                            }
                                            else
                                            {
                                                if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                                {
                                                    row_line["LeveringsDato"] = lv_dato.Year == 2000 ? DateTime.Now.Date : lv_dato;
                                                }
                                                else
                                                {
                                                    row_line["LeveringsDato"] = DateTime.Now.Date;
                                                }
                                            }

                                            // The object is copied onto the row below, so it carries the date chosen.
                                            sales_line_data.LeveringsDato = (DateTime)row_line["LeveringsDato"];
                                            // The row is added and its index recorded.
                                            // AcceptChanges then marks the table's rows as
                                            // unchanged, because the database write is done
                                            // explicitly by DoInsert_WOC and not through a pending
                                            // change state.
                                            _ds_lines.Tables[_line_table_name].Rows.Add(row_line);
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row_line);
                                            _ds_lines.AcceptChanges();
                                            list_converter.set_datatable_from_sales_line_list<sales_line_data>(sales_line_data, this._ds_lines, this._line_table_name, this._row_index);
                                            // After the object is copied onto the row,
                                            // identification_id and line_action are set back to 0
                                            // on the stored row, and the table is marked unchanged
                                            // again.
                                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = 0;
                                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                                            _ds_lines.AcceptChanges();


                                            // The new line is written to the database and the
                                            // returned id is stored on the object.
                                            // _activate_this_row keeps the new line number so that
                                            // line can be selected once the grid is reloaded.
                                            int line_id = ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, enterprise_conn.cn);

                                            _activate_this_row = new_linie_nr;
                                            sales_line_data.id = line_id;
                                            _line_list_insert_in_list.Add(sales_line_data);
                                        }
                                        else if (list[i].LinieNr > line_nr_to_selected)
                                        {
                                            // Every line after the selected one moves down one
                                            // number. It is updated in the list and in the table
                                            // row, then written with DoUpdate_WOC keyed on "id",
                                            // one database update per following line.
                                            new_linie_nr += 1;
                                            list[i].LinieNr = new_linie_nr;
                                            _line_list_insert_in_list.Add(list[i]);
                                            _ds_lines.Tables[_line_table_name].Rows[i]["LinieNr"] = new_linie_nr;
                                            _ds_lines.Tables[_line_table_name].AcceptChanges();
                                            ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", enterprise_conn.cn);
                                        }
                                    }
                                    if (!emb.AllEventsEnabled) emb.AllEventsEnabled = true;

                                    // The binding source, dataset and grid data source are
                                    // replaced, and the lines are read again from the database.
                                    // The grid then shows the stored state, including the new
                                    // line's id and the new numbers.
                                    _bs_lines = new BindingSource();
                                    _ds_lines = new DataSet();
                                    GridLines.DataSource = null;

                                    // The EF context is created with the connection string from
                                    // EF_Tools.ChangeConnStr. It loads the rows for the active
                                    // company, this head and LineGroupId, ordered by BilagsNr and
                                    // LinieNr.
                                    using (LandaroSalesOrdersEntities Landaro_context = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                    {
                                        List<FAKLIN_TMP> lst2 = (
                                                        from q in Landaro_context.FAKLIN_TMP
                                                        where q.Company == GlobalVar.ActiveId
                                                        && q.FakHvd_id == _head_list[0].id
                                                        && q.group_parent_id == LineGroupId
                                                        orderby q.BilagsNr, q.LinieNr
                                                        select q).ToList();

                                        // The table is named "FAKLIN_TMP". The binding below uses
                                        // _line_table_name as DataMember, so the two names must
                                        // match for the grid to find the table.
                                        _dt_lines = ListConverter.ListConverter_ToDataTable(lst2, "FAKLIN_TMP");

                                        // A head with id 0 has no stored lines, so any rows loaded
                                        // are removed and the grid binds to an empty table.
                                        if (_head_list[0].id == 0)
                                        {
                                            _dt_lines.Rows.Clear();
                                        }
                                        _ds_lines.Tables.Add(_dt_lines);
                                        _ds_lines.AcceptChanges();
                                        _bs_lines.DataSource = _ds_lines;
                                        _bs_lines.DataMember = _line_table_name;
                                        GridLines.SetDataBinding(_bs_lines, "");
                                        // The new line is found by comparing LinieNr as text with
                                        // _activate_this_row. That value stays 0 when no line
                                        // matched the selected number, and then no row is found
                                        // unless one has LinieNr 0.
                                        UltraGridRow urow = GridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());
                                        if (urow != null)
                                        {
                                            // A row hidden by the grid filter is not activated,
                                            // and no other row is chosen in its place.
                                            if (!urow.IsFilteredOut)
                                            {
                                                urow.Activate();
                                                GridLines.ActiveRow.Selected = true;
                                                ScrollRowToMiddle(GridLines.ActiveRow);
                                                // sales_settings.linetype_field_tab picks the first
                                                // cell of a line: LinieType when on, VareNr when
                                                // off. The same choice is repeated wherever this
                                                // handler puts focus on a line.
                                                if (sales_settings.linetype_field_tab)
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
                                            GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                                            if (sales_settings.linetype_field_tab)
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
                                }

                            }
                        }
                        break;
                    case Keys.F5:
                        // With an active row and a current cell, F5 is always marked handled. It
                        // opens the value list only in the VareNr, Betegnelse, Lokation, LinieType
                        // and Dim columns, so in other columns F5 does nothing.
                        if (GridLines.ActiveRow != null && _current_cell != null)
                        {

                            e.Handled = true;
                            if (_current_cell.Column.Key == "VareNr"
                                   || _current_cell.Column.Key == "Betegnelse"
                                   || _current_cell.Column.Key == "Lokation"
                                || _current_cell.Column.Key == "LinieType"
                                || _current_cell.Column.Key == "Dim")
                            {
                                ShowActiveCellValueList();
                            }
                        }
                        else
                        {
                            // Shown whenever there is no active row or no current cell. It is a
                            // stop-icon notice saying the lines have gone to invoice and can't be
                            // changed.
                            LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!",
                                                   "Ændrings advarsel!",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Stop);
                        }
                        break;

                    case Keys.Delete:
                        // Delete is marked handled at once. It is given back to the grid only
                        // while a cell is in edit mode, so text can still be deleted inside a
                        // cell.
                        e.Handled = true;
                        if (e.Modifiers == Keys.Control)
                        {
                            e.Handled = true; //stopper windows i at beve og slette tekst
                            // Ctrl+Delete first selects and activates the active row, or the row
                            // of the active cell. This way the selected-row count below reflects
                            // the line the user is on.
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
                            // While a cell is being edited, Ctrl+Delete is left to the text editor
                            // and no line is deleted.
                            if (GridLines.ActiveCell != null && GridLines.ActiveCell.IsInEditMode)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                // A line is deleted only when exactly one row is selected. No
                                // selection, several rows or no active row shows the information
                                // message instead.
                                if (GridLines.ActiveRow != null && GridLines.Selected.Rows.Count == 1)
                                {
                                    e.Handled = true;
                                    DeleteKey_Pressed(true, null);
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendorsite.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                            }
                        }
                        else
                        {
                            // Outside edit mode a plain Delete stays handled and does nothing.
                            // Inside edit mode it deletes text as usual.
                            if (GridLines.ActiveCell != null && GridLines.ActiveCell.IsInEditMode)
                            {
                                e.Handled = false;
                            }
                        }
                        break;

                    case Keys.F3:
                        try
                        {
                            // F3 acts only when a cell is current and _line_list holds exactly one
                            // line. A changed row is validated and committed before focus moves;
                            // an unchanged row only moves.
                            if (_current_cell != null && _line_list.Count() == 1)
                            {
                                if (GridLines.ActiveRow.DataChanged)
                                {
                                    string vare_nr = "";
                                    if (GridLines.ActiveRow.Cells["VareNr"] != null)
                                    {
                                        vare_nr = Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value);
                                        // The line type is read from the LinieType cell text
                                        // through the enum description. It is kept in
                                        // _FakturaLineTypes_now, which the Down, Up and Betegnelse
                                        // branches later read without reading it again.
                                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                                    }

                                    // The row is committed only when validation passes and the
                                    // item number fits the line type. Wage and Product need a
                                    // VareNr; Text and GLAccount need it empty. For example, a
                                    // Product line with an empty VareNr is refused, and a Text
                                    // line with an empty VareNr passes.
                                    if (validate_cell_if_changed(true) && ((_FakturaLineTypes_now == SalesLineTypes.Wage || _FakturaLineTypes_now == SalesLineTypes.Product) &&
                                                                                                                                              !string.IsNullOrEmpty(vare_nr) ||
                                    (_FakturaLineTypes_now == SalesLineTypes.Text || _FakturaLineTypes_now == SalesLineTypes.GLAccount) &&
                                                                                                                                              string.IsNullOrEmpty(vare_nr)))
                                    {
                                        string besk = Convert.ToString(GridLines.ActiveRow.Cells["Betegnelse"].Value);

                                        //Gem Info...........
                                        GridLines.UpdateData();


                                        // At the last visible row F3 appends a new line and opens
                                        // it for editing. On other rows it moves focus within the
                                        // grid.
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            InsertNewLine();
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                            e.Handled = true;
                                        }
                                        else if (GridLines.Rows.Count > 0)
                                        {
                                            GridLines.ActiveRow.Activate();
                                            GridLines.ActiveRow.Selected = true;
                                            if (GridLines.ActiveRow != null)
                                            {
                                                if (_current_cell != null)
                                                {

                                                    // The cell saved before the switch is activated
                                                    // again, so the row change that follows starts from
                                                    // the column the user pressed F3 in.
                                                    _current_cell.Activate();
                                                    _current_cell.Selected = true;
                                                    if (_line_list != null)
                                                    {

                                                        // A line that is still unsaved (id 0) but has a main
                                                        // product number is left with a queued Escape. Focus
                                                        // then goes to the last row and a queued Down.
                                                        // send_key and SendKeys only queue these keys, so they are
                                                        // handled by this method again after it returns, not
                                                        // inside this call.
                                                        if (_line_list[0].id == 0 && _line_list[0].HovedVareNr != "")
                                                        {
                                                            GridFunction.send_key(GridLines, Keys.Escape);

                                                            if (GridLines.Rows.Count > 0)
                                                            {
                                                                GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                                                                if (sales_settings.linetype_field_tab)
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
                                                        else
                                                        {
                                                            // A saved line, or one without a main product
                                                            // number, just moves to the next row.
                                                            GridFunction.select_next_row(GridLines, null);
                                                        }
                                                    }
                                                }
                                                else if (sales_settings.linetype_field_tab)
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
                                            // Edit mode is entered on whatever cell is now active
                                            // after the row move.
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                    }
                                }
                                else
                                {
                                    // The row has no edits, so there is nothing to validate.
                                    // _row_index is refreshed to the table index of the binding
                                    // source's current item before focus moves.
                                    DataRow selected_row = ((DataRowView)_bs_lines.Current).Row;
                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(selected_row);
                                    if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                    {
                                        InsertNewLine();
                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        e.Handled = true;
                                    }
                                    else
                                    {
                                        if (GridLines.Rows.Count > 0)
                                        {
                                            GridLines.ActiveRow.Activate();
                                            GridLines.ActiveRow.Selected = true;
                                            if (GridLines.ActiveRow != null)
                                            {
                                                if (_current_cell != null)
                                                {

                                                    _current_cell.Activate();
                                                    _current_cell.Selected = true;
                                                    // Unlike the changed-row branch, there is no queued
                                                    // Escape here. The next row is simply selected.
                                                    GridFunction.select_next_row(GridLines, null);
                                                }
                                                else if (sales_settings.linetype_field_tab)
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
                                        GridLines.PerformAction(UltraGridAction.EnterEditMode); ;
                                    }
                                }
                            }
                            break;
                        }
                        catch (Exception ex)
                        {
                            // Errors in F3 are logged with the current time as text, where "/" and
                            // spaces become "_" and ":" is removed. The exception is swallowed and
                            // the case ends with break.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BillOfMaterials.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", ex, "");
                            break;
                        }

                    // The when guards mean Tab and Return reach this block only when a row is
                    // active. Without one they fall to the default case. With Shift held the
                    // handler does nothing, and the grid applies its own behaviour.
                    case Keys.Tab when GridLines.ActiveRow != null:
                    case Keys.Return when GridLines.ActiveRow != null:
                        if (e.Shift) break;
                        if (_current_cell != null)
                        {
                            // The column key is matched in lower case. Return normally moves to
                            // the next cell through select_next_cell_by_tab, while Tab is left to
                            // the grid so it is not moved twice. A failed validation on Tab sets
                            // Handled so focus stays put.
                            switch (_current_cell.Column.Key.ToLower())
                            {
                                case "varenr":
                                    if (_current_cell.DataChanged)
                                    {
                                        if (validate_cell_if_changed(true))
                                        {
                                            // The line type before the edit comes from
                                            // _line_list[0] and the current type from the
                                            // LinieType cell. A Wage or Product line goes on to
                                            // the next cell; a Text line jumps to Betegnelse.
                                            _FakturaLineTypes_before = (SalesLineTypes)_line_list[0].LinieType;
                                            _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                                            if (_FakturaLineTypes_now == SalesLineTypes.Wage ||
                                                _FakturaLineTypes_now == SalesLineTypes.Product)
                                            {
                                                if (e.KeyCode != Keys.Tab)
                                                {
                                                    GridFunction.select_next_cell_by_tab(GridLines, e);
                                                }
                                            }
                                            else if (_FakturaLineTypes_now == SalesLineTypes.Text)
                                            {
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
                                        // The cell is unchanged, so it is validated with false.
                                        // The line type is taken from _FakturaLineTypes_now as
                                        // last stored, not read again from the cell.
                                        if (!_current_cell.DataChanged)
                                        {
                                            if (validate_cell_if_changed(false))
                                            {
                                                if (_FakturaLineTypes_now == SalesLineTypes.Wage ||
                                                    _FakturaLineTypes_now == SalesLineTypes.Product)
                                                {
                                                    if (e.KeyCode != Keys.Tab)
                                                    {
                                                        GridFunction.select_next_cell_by_tab(GridLines, e);
                                                    }
                                                }
                                                else if (_FakturaLineTypes_now == SalesLineTypes.Text)
                                                {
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
                                    }
                                    break;

                                // A changed delivery date must pass validation before Return moves
                                // on. An unchanged date cell leaves the key to the grid.
                                case "leveringsdato":
                                    if (_current_cell.DataChanged)
                                    {
                                        if (validate_cell_if_changed(false) == false)
                                        {
                                            if (e.KeyCode == Keys.Tab)
                                            {
                                                e.Handled = true;
                                            }
                                        }
                                        else
                                        {
                                            if (e.KeyCode != Keys.Tab)
                                            {
                                                GridFunction.select_next_cell_by_tab(GridLines, e);
                                            }
                                        }
                                    }
                                    break;

                                // A changed line type is validated and re-read. Switching to Text
                                // or GLAccount clears VareNr and Betegnelse, so no item data from
                                // the earlier type is left, then focus goes to Betegnelse.
                                case "linietype":
                                    if (_current_cell.DataChanged)
                                    {
                                        if (validate_cell_if_changed(true))
                                        {
                                            _FakturaLineTypes_before = (SalesLineTypes)_line_list[0].LinieType;
                                            _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                                            if (_FakturaLineTypes_now == SalesLineTypes.Wage ||
                                                _FakturaLineTypes_now == SalesLineTypes.Product)
                                            {
                                                if (e.KeyCode != Keys.Tab)
                                                {
                                                    GridFunction.select_next_cell_by_tab(GridLines, e);
                                                }
                                            }
                                            else if (_FakturaLineTypes_now == SalesLineTypes.Text ||
                                                _FakturaLineTypes_now == SalesLineTypes.GLAccount)
                                            {
                                                GridLines.ActiveRow.Cells["VareNr"].Value = "";
                                                GridLines.ActiveRow.Cells["Betegnelse"].Value = "";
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
                                        // An unchanged line type cell is still validated with true
                                        // before Return moves to the next cell.
                                        if (!_current_cell.DataChanged)
                                        {
                                            if (validate_cell_if_changed(true))
                                            {
                                                if (e.KeyCode != Keys.Tab)
                                                {
                                                    GridFunction.select_next_cell_by_tab(GridLines, e);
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
                                    }
                                    break;


                                // In tax_code, Tab or Return acts as F3 when the tax-code tab
                                // setting is off or this is the last line column. Otherwise it
                                // moves to the next cell. send_key queues the F3, which runs
                                // through this handler again after the current call returns.
                                case "tax_code":
                                    if (sales_settings.line_column_tax_code_tab == false || _current_cell.Column.Key.ToLower() == last_line_col.ToLower())
                                    {
                                        GridFunction.send_key(GridLines, Keys.F3);
                                    }
                                    else
                                    {
                                        GridFunction.select_next_cell_by_tab(GridLines, e);
                                    }
                                    break;

                                // Betegnelse ends the line through a queued F3 when it is the last
                                // column or the line is Text. A Text line therefore never tabs
                                // past its description.
                                case "betegnelse":
                                    if (_current_cell.Column.Key.ToLower() == last_line_col.ToLower() || _FakturaLineTypes_now == SalesLineTypes.Text)
                                    {
                                        GridFunction.send_key(GridLines, Keys.F3);
                                    }
                                    else
                                    {
                                        GridFunction.select_next_cell_by_tab(GridLines, e);
                                    }
                                    break;

                                // In any other column, the last column on the last visible row
                                // queues F3, which appends a new line. Elsewhere Return moves to
                                // the next cell and Tab is left to the grid.
                                default:
                                    if (_current_cell.Column.Key.ToLower() == last_line_col.ToLower())
                                    {
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            GridFunction.send_key(GridLines, Keys.F3);
                                        }
                                        else if (e.KeyCode != Keys.Tab)
                                        {
                                            GridFunction.select_next_cell_by_tab(GridLines, e);
                                        }
                                    }
                                    else if (e.KeyCode != Keys.Tab)
                                    {
                                        GridFunction.select_next_cell_by_tab(GridLines, e);
                                    }
                                    break;
                            }
                        }
                        else if (GridLines.ActiveRow != null)
                        {
                            // A row is active but no cell is, so focus goes to the row's first
                            // cell, LinieType or VareNr by setting, in edit mode.
                            GridLines.ActiveRow.Activate();
                            GridLines.ActiveRow.Selected = true;
                            if (sales_settings.linetype_field_tab)
                            {
                                GridLines.ActiveRow.Cells["LinieType"].Activate();
                                GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                            }
                            else
                            {
                                GridLines.ActiveRow.Cells["VareNr"].Activate();
                                GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                            }
                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        break;
                    case Keys.Down:
                        try
                        {
                            if (GridLines.ActiveRow != null && _current_cell != null)
                            {
                                // While a drop-down list is open, Down is left to the list so the
                                // user can move through its items.
                                if (this.GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDown //Dropdown
                                  || this.GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDownList)//DropDownlist
                                {
                                    if (GridLines.ActiveCell.DroppedDown)
                                    {
                                        e.Handled = false;
                                        break;
                                    }
                                }

                                bool data_has_changed = false;

                                // At the last visible row, Down adds a new line only when the
                                // current line has content. Wage and Product lines need a VareNr
                                // in _line_list[0], and Text lines need a Betegnelse. Otherwise
                                // the key is swallowed and focus stays. Other line types fall
                                // through with no handling.
                                if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    if (GridLines.ActiveRow != null)
                                    {
                                        if (_FakturaLineTypes_now == SalesLineTypes.Wage ||
                                        _FakturaLineTypes_now == SalesLineTypes.Product)
                                        {
                                            if (_line_list[0].VareNr != "")
                                            {
                                                // Changed rows must pass validation and are
                                                // committed with UpdateData. An unchanged row counts
                                                // as ready, so a new line is inserted right away.
                                                if (GridLines.ActiveRow.DataChanged)
                                                {
                                                    data_has_changed = validate_cell_if_changed(true);
                                                    if (data_has_changed)
                                                    {
                                                        GridLines.UpdateData();
                                                    }
                                                }
                                                else
                                                {
                                                    data_has_changed = true;
                                                }
                                                if (data_has_changed)
                                                {
                                                    InsertNewLine();
                                                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    e.Handled = true;
                                                }
                                            }
                                            else
                                            {
                                                e.Handled = true;
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == SalesLineTypes.Text)
                                        {
                                            if (_line_list[0].Betegnelse != "")
                                            {
                                                if (GridLines.ActiveRow.DataChanged)
                                                {
                                                    data_has_changed = validate_cell_if_changed(true);
                                                    if (data_has_changed)
                                                    {
                                                        GridLines.UpdateData();
                                                    }
                                                }
                                                else
                                                {
                                                    data_has_changed = true;
                                                }
                                                if (data_has_changed)
                                                {
                                                    InsertNewLine();
                                                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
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

                                    // Above the last row, a valid or unchanged row moves one cell
                                    // down. Editing ends before the move and starts again on the
                                    // new cell, so the edited value is committed first.
                                    if (GridLines.ActiveRow != null)
                                    {
                                        if (GridLines.ActiveRow.DataChanged)
                                        {
                                            data_has_changed = validate_cell_if_changed(true);
                                        }
                                        else
                                        {
                                            data_has_changed = true;
                                        }
                                        if (data_has_changed)
                                        {
                                            GridLines.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                            GridLines.PerformAction(UltraGridAction.BelowCell, false, false);
                                            e.Handled = true;
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);

                                        }
                                    }
                                }
                            }
                            break;
                        }
                        catch (Exception ex)
                        {
                            // The log text records the current cell's column key, value, text and
                            // drop-down state, to help trace which cell raised the error. The
                            // exception is then swallowed.
                            string illegal = "";
                            if (_current_cell != null)
                            {
                                illegal = "Column.Key: " + _current_cell.Column.Key + Environment.NewLine + "Value: " +
                                    _current_cell.Value?.ToString() + Environment.NewLine + "Text: " + _current_cell.Text + Environment.NewLine
                                    + "DroppedDown: " + _current_cell.DroppedDown + Environment.NewLine;
                            }
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BillOfMaterials.cs gridFakLin_KeyDown (#Keys.Down)", ex, "_current_cell: "
                                + Environment.NewLine + illegal);
                            break;
                        }

                    case Keys.Up:
                        // Up does nothing when there is no row or cell or a drop-down is open, so
                        // an open list can use the key.
                        if (GridLines.ActiveRow == null || _current_cell == null || _current_cell.DroppedDown)
                        {
                            break;
                        }
                        bool up_data_has_changed = false;
                        if (GridLines.ActiveRow.DataChanged)
                        {
                            up_data_has_changed = validate_cell_if_changed(true);
                            // On the last visible row, a valid change on a single Wage or Product
                            // line that is still empty and unsaved is removed as a temporary line.
                            // Other valid changes are committed.
                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                            {
                                if (up_data_has_changed && _line_list != null && _line_list.Count() == 1)
                                {
                                    if (_FakturaLineTypes_now == SalesLineTypes.Wage ||
                                        _FakturaLineTypes_now == SalesLineTypes.Product)
                                    {
                                        if (_line_list[0].VareNr == "" && _line_list[0].id == 0)
                                        {
                                            RemoveTmpLine(true);
                                        }
                                        else
                                        {
                                            GridLines.UpdateData();
                                        }
                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.Text)
                                    {
                                        GridLines.UpdateData();
                                    }
                                }
                            }
                            else if (up_data_has_changed)
                            {
                                GridLines.UpdateData();
                            }
                        }
                        else
                        {
                            // An unchanged row always moves up. If it is a single unsaved line (id
                            // 0), an Escape is queued first, and it is handled after this call
                            // returns.
                            up_data_has_changed = true;
                            if (_line_list.Count == 1 && _line_list[0].id == 0)
                            {
                                GridFunction.send_key(GridLines, Keys.Escape);
                            }
                        }

                        // Editing ends, focus moves one cell up and editing starts again, in the
                        // same order as for Down. A failed validation leaves the key unhandled.
                        if (up_data_has_changed)
                        {
                            GridLines.PerformAction(UltraGridAction.ExitEditMode, false, false);
                            GridLines.PerformAction(UltraGridAction.AboveCell, false, false);
                            e.Handled = true;
                            GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);


                        }

                        break;

                    case Keys.Left when GridLines.ActiveRow != null:
                    case Keys.Right when GridLines.ActiveRow != null:
                        // The when guards restrict this block to an active row. With no active
                        // cell, focus goes to the LeveringsDato cell.
                        if (GridLines.ActiveCell == null)
                        {
                            GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LeveringsDato"]);
                        }
                        else
                        {
                            if (GridLines.ActiveCell != null)
                            {
                                // A failed validation stops all arrow handling, so focus and caret
                                // stay where they are.
                                if (validate_cell_if_changed(true))
                                {

                                    // In a drop-down cell the arrows move straight to the previous
                                    // or next cell, with no caret handling.
                                    if (GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDown)
                                    {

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
                                        } //switch end
                                    }
                                    else
                                    {
                                        // tc means the whole non-empty text is selected, ve that
                                        // the caret is at the start or right after the leading
                                        // spaces, wo that it is at the end, and epn that the cell
                                        // is not in edit mode. These flags decide below whether an
                                        // arrow moves the caret or leaves the cell.
                                        bool epn = false;
                                        bool tc = false;
                                        bool ve = false;
                                        bool wo = false;
                                        if (GridLines.ActiveCell.IsInEditMode)
                                        {
                                            // start is the number of leading spaces, so for "  ab"
                                            // it is 2, and a caret at 2 counts as the start. end
                                            // is the number of trailing spaces, and wo also holds
                                            // when the caret position equals that count.
                                            int start = GridLines.ActiveCell.Text.Length - GridLines.ActiveCell.Text.TrimStart(' ').Length;
                                            int end = GridLines.ActiveCell.Text.Length - GridLines.ActiveCell.Text.TrimEnd(' ').Length;

                                            if (GridLines.ActiveCell.IsInEditMode == true && GridLines.ActiveCell.SelLength == GridLines.ActiveCell.Text.Length && !string.IsNullOrEmpty(GridLines.ActiveCell.Text))
                                            {
                                                tc = true;
                                            }

                                            if (GridLines.ActiveCell.SelStart == 0 || GridLines.ActiveCell.SelStart == start)
                                            {
                                                ve = true;
                                            }

                                            if (GridLines.ActiveCell.SelStart == GridLines.ActiveCell.Text.Length || GridLines.ActiveCell.SelStart == end)
                                            {
                                                wo = true;
                                            }
                                        }
                                        else
                                        {
                                            epn = true;
                                        }
                                        switch (e.KeyCode)
                                        {
                                            case Keys.Left:
                                                // Left with all text selected collapses the
                                                // selection to the start. At the start, or outside
                                                // edit mode, it moves to the previous cell.
                                                // Otherwise the caret steps back by one.
                                                if (tc)
                                                {
                                                    GridLines.ActiveCell.SelStart = 0;
                                                    GridLines.ActiveCell.SelLength = 0;
                                                }
                                                else if (ve || epn)
                                                {
                                                    GridFunction.select_previous_cell_by_tab(GridLines, e);
                                                }
                                                else
                                                {
                                                    GridLines.ActiveCell.SelStart = GridLines.ActiveCell.SelStart - 1;
                                                }
                                                break;


                                            case Keys.Right:
                                                // Right with all text selected puts the caret at the
                                                // end. At the end, or outside edit mode, it leaves
                                                // the cell, except that a Text line stays in
                                                // Betegnelse. In mid-text the key is left to the
                                                // editor.
                                                if (tc)
                                                {
                                                    GridLines.ActiveCell.SelStart = GridLines.ActiveCell.Text.Length;
                                                }
                                                else if (wo || epn)
                                                {
                                                    _FakturaLineTypes_before = (SalesLineTypes)_line_list[0].LinieType;
                                                    _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                                                    if (_FakturaLineTypes_now == SalesLineTypes.Text &&
                                                        _current_cell.Column.Key.ToLower() == "betegnelse")
                                                    {
                                                        GridFunction.active_row_select_cell(GridLines, e, "Betegnelse");
                                                    }
                                                    else
                                                    {
                                                        GridFunction.select_next_cell_by_tab(GridLines, e);
                                                    }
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
                                } //validate
                            } //activecell
                            else
                            {
                                e.Handled = false;
                            }
                        }
                        break;

                    case Keys.M:
                        // M is handled only in the listed price and quantity columns, and the
                        // column keys must match exactly including case. In any other column it is
                        // typed as usual.
                        if (_current_cell == null || !new string[] { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" }.Any(x => x == _current_cell.Column.Key))
                        {
                            break;
                        }
                        // Both handlers are detached for any M in these columns, with or without
                        // Ctrl, so the values written below do not trigger recalculation while the
                        // dialog's results are applied. They are attached again at the end of the
                        // case.
                        GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
                        GridLines.InitializeRow -= new InitializeRowEventHandler(GridLines_InitializeRow);
                        if (e.Control)
                        {
                            using (Calc_price_on_size size_form = new Calc_price_on_size())
                            {
                                size_form.ActiveControl = size_form.tbx_length;
                                if (size_form.ShowDialog() == DialogResult.OK)
                                {
                                    // Cost, list and sales prices and the unit come from the
                                    // static product for the row's VareNr. With no product found,
                                    // all prices stay 0 and the unit is empty.
                                    product_static_list product = ProductTools.GetStaticProduct(Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value));
                                    int calc_type = -1;
                                    if (size_form.rdo_calc_type.Value != null)
                                    {
                                        // calc_type stays -1 when no option is chosen, and becomes
                                        // 0 if parsing fails. Width and length become 0 on
                                        // unreadable input.
                                        int.TryParse(Convert.ToString(size_form.rdo_calc_type.Value), out calc_type);
                                    }
                                    decimal width = 0.00M;
                                    if (size_form.tbx_width.Value != null)
                                    {
                                        decimal.TryParse(Convert.ToString(size_form.tbx_width.Value), out width);
                                    }
                                    decimal length = 0.00M;
                                    if (size_form.tbx_length.Value != null)
                                    {
                                        decimal.TryParse(Convert.ToString(size_form.tbx_length.Value), out length);
                                    }
                                    string description = GridLines.ActiveRow.Cells["Betegnelse"].Text;
                                    decimal cost_discount = 0.00M;
                                    decimal cost_price = 0.00M;
                                    decimal sales_price = 0.00M;
                                    string unit = "";
                                    if (product != null)
                                    {
                                        if (product.StdKostDiscount.HasValue)
                                        {
                                            decimal.TryParse(Convert.ToString(product.StdKostDiscount), out cost_discount);
                                        }
                                        if (product.StdKost.HasValue)
                                        {
                                            decimal.TryParse(Convert.ToString(product.StdKost), out cost_price);
                                        }
                                        if (product.StdSalg.HasValue)
                                        {
                                            decimal.TryParse(Convert.ToString(product.StdSalg), out sales_price);
                                        }
                                        if (product.Enhedsalg != null)
                                        {
                                            unit = Convert.ToString(product.Enhedsalg);
                                        }
                                    }
                                    string new_description = "";
                                    decimal list_price = 0.00M;
                                    decimal purchase_price = 0.00M;
                                    decimal price = 0.00M;
                                    switch (calc_type)
                                    {
                                        // Type 0 prices by perimeter. For example, width 2 and
                                        // length 3 give 3*2 + 2*2 = 10, so Pris = StdSalg * 10.
                                        // The description gains a "Mål:" line with both measures
                                        // and the unit, and the prices are rounded to 5 decimals
                                        // away from zero.
                                        case 0:
                                            decimal perimeter = length * 2 + width * 2;
                                            new_description = description + Environment.NewLine + "Mål:" + width.ToString() + " " + unit + " x " + length.ToString() + " " + unit;
                                            list_price = cost_discount * perimeter;
                                            purchase_price = cost_price * perimeter;
                                            price = sales_price * perimeter;
                                            GridLines.ActiveRow.Cells["Betegnelse"].Value = new_description;
                                            GridLines.ActiveRow.Cells["list_price"].Value = Math.Round(list_price, 5, MidpointRounding.AwayFromZero);
                                            GridLines.ActiveRow.Cells["VareKøbsPris"].Value = Math.Round(purchase_price, 5, MidpointRounding.AwayFromZero);
                                            GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(price, 5, MidpointRounding.AwayFromZero);
                                            break;
                                        case 1:
                                            // Type 1 prices by area. For example, width 2 and
                                            // length 3 give 6, so Pris = StdSalg * 6, and the
                                            // description shows the area with the unit. These
                                            // values are not rounded.
                                            decimal area = length * width;
                                            new_description = description + Environment.NewLine + "Mål:" + (width * length).ToString() + " " + unit;
                                            list_price = cost_discount * area;
                                            purchase_price = cost_price * area;
                                            price = sales_price * area;
                                            GridLines.ActiveRow.Cells["Betegnelse"].Value = new_description;
                                            GridLines.ActiveRow.Cells["list_price"].Value = list_price;
                                            GridLines.ActiveRow.Cells["VareKøbsPris"].Value = purchase_price;
                                            GridLines.ActiveRow.Cells["Pris"].Value = price;
                                            break;
                                    }
                                    // The line id comes from the Id cell. If it can't be parsed,
                                    // TryParse leaves 0, not -1. The list filtered by that id is
                                    // expected to hold the line at calc_list[0].
                                    int line_id = -1;
                                    int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Id"].Value), out line_id);
                                    List<sales_line_data> calc_list = null;
                                    calc_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], line_id);
                                    // Line total, excise with the head, and VAT are computed on
                                    // the line object in this order. The result is written back
                                    // into the table row of the binding source's current item and
                                    // saved with DoUpdate_WOC only when that copy reports success.
                                    order_calculate.calc_sales_line_total(calc_list[0]);
                                    order_calculate.calc_sales_line_excise_total(_head_list[0], calc_list[0]);
                                    order_calculate.calc_sales_line_vat_total(calc_list[0], true);
                                    DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
                                    if (list_converter.update_datatable_from_sales_line_list<sales_line_data>(calc_list, _ds_lines, _line_table_name, _row_index))
                                    {
                                        using (db_conn enterprise_conn = new db_conn(this.Name))
                                        {
                                            ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", enterprise_conn.cn);
                                        }
                                    }
                                }
                            }
                        }
                        // Attached again even when the dialog was cancelled or Ctrl was not held,
                        // which matches the detach above.
                        GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                        GridLines.InitializeRow += new InitializeRowEventHandler(GridLines_InitializeRow);
                        break;

                    default:
                        if (_current_cell != null)
                        {
                            // Pressing Shift while Ctrl is held, in a numeric column, opens the
                            // calculator on the cell's number. The text is parsed first and the
                            // raw Value is used when the text gives 0, for example when the text
                            // can't be parsed.
                            if (e.Control && e.KeyCode == Keys.ShiftKey)
                            {
                                if (new string[] { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" }.Any(x => x == _current_cell.Column.Key))
                                {
                                    decimal calc_dec = 0.00M;
                                    decimal.TryParse(_current_cell.Text, out calc_dec);
                                    if (calc_dec == 0.00M)
                                    {
                                        decimal.TryParse(_current_cell.Value.ToString(), out calc_dec);
                                    }

                                    decimal result = 0.00M;
                                    using (Landaro_calculator cal = new Landaro_calculator())
                                    {
                                        // A zero value opens the calculator empty. Other values
                                        // are passed in using the global decimals format.
                                        if (calc_dec != 0.00M)
                                        {
                                            cal.ultraCalculator1.ParseString(calc_dec.ToString(GlobalVar.use_decimals_format));
                                        }
                                        cal.ShowDialog();
                                        if (cal.DialogResult == DialogResult.OK)
                                        {
                                            // On OK the calculator display is parsed with the same
                                            // format and written to the cell. If parsing fails the
                                            // cell gets 0.
                                            decimal.TryParse(cal.ultraCalculator1.DisplayValue.ToString(GlobalVar.use_decimals_format), out result);
                                            _current_cell.Value = result;
                                        }
                                    }
                                }
                            }
                            else if (e.Control && e.KeyCode == Keys.J)
                            {
                                // Ctrl+J on VareNr opens the product catalogue filtered to this
                                // item. The row must have no pending edits, be a "Vare" line and
                                // be saved (id above 0), the item number must not be empty and the
                                // static product data must be loaded. Otherwise an information
                                // message explains the missing condition or nothing happens.
                                if (_current_cell.Column.Key == "VareNr")
                                {
                                    if (GridLines.ActiveRow.DataChanged == false)
                                    {
                                        if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                                        {
                                            if (_line_list != null && _line_list[0].id > 0)
                                            {
                                                string item_nr = _current_cell.Value.ToString();
                                                if (item_nr != "" && ProductTools.is_static_product_loaeded())
                                                {
                                                    JumpToForm.ProductCatalogue(0, user_hovedvare_productnr_special_number: item_nr, programal_clear_filter: true);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            LandaroMessageBox.Show("Kun linjetype vare, kan springe til produktkartoteket!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                    else
                                    {
                                        LandaroMessageBox.Show("Linje skal være gemt, før man kan springe til produktkartoteket!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                            else if (_current_cell.Column.Key == "VareNr" && sales_settings.sales_product_lines_auto_complete && !TabEnterReturn_pressed && Product_assistant != null)
                            {
                                Product_assistant.TextChanged();
                            }
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                // The outer log records the key code and the current cell's text and column key.
                // The exception is swallowed, so the grid keeps running after a failed key press.
                string currentcell = "";
                if (_current_cell != null)
                {
                    currentcell = _current_cell.Text + " / " + _current_cell.Column.Key;
                }
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BillOfMaterials.cs GridLines_KeyDown(#FULL)", ex, "e.KeyCode: " + e.KeyCode.ToString() + Environment.NewLine
                        + "_current cell value / column name: " + currentcell);
            }
        }
    }
    #endregion
}
