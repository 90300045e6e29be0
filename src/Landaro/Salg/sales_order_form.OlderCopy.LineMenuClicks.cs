/*
 * Handles the sales order form's line menu: inserting a line under the active one, adding one at
 * the bottom, deleting a line, and three ways of renumbering the lines of the current head. The
 * insert and the three sorts each open a db_conn for the call, write new LinieNr values to the
 * database (row by row for the insert, by one set-based SQL update for the sorts), and then
 * rebuild the grid from the database by _head_list[0].id. That rebuild replaces the shared form
 * fields _ds_lines, _dt_lines and _bs_lines, so references to the old objects no longer match what
 * the grid shows. The sorts show _runWaitForm while they work and close it either on success or
 * when the SQL update throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Salg
{
    partial class sales_order_form
    {
        /// <summary>
        /// Inserts a blank product line directly under the line whose LinieNr is
        /// _line_list[0].LinieNr and shifts every later line down by one, saving both the new row
        /// and each renumbered row to the database before reloading the grid and putting the cursor
        /// in the new line.
        /// </summary>
        private void insert_line_under_Click(object sender, EventArgs e)
        {
            // With no loaded line list or no active grid row the click does nothing.
            if (_line_list != null && gridLines.ActiveRow != null)
            {
                // Only works when the first entry of _line_list already has a database id; with an
                // id of zero or less nothing is inserted.
                if (_line_list[0].id > 0)
                {
                    // When the active row is the last visible row, this handler does nothing at
                    // all.
                    if (!(gridLines.DisplayLayout.ActiveRow.VisibleIndex == (gridLines.DisplayLayout.Rows.VisibleRowCount - 1)))
                    {
                        using (var db = new Landaro.DAL.db_conn(this.Name))
                        {
                            // Collects every line in its final order, including the inserted one.
                            // It is later handed to samle_items as its data source.
                            _line_list_insert_in_list = new List<Utilities.Enities.sales_line_class.sales_line_data>();
                                
                            Utilities.Enities.sales_line_class.sales_line_data new_row = new Utilities.Enities.sales_line_class.sales_line_data();

                            // Both counters start at the reference line number. _next_LinieNr is
                            // advanced once for the inserted line and once for each later line, so
                            // it always holds the number just assigned.
                            short _prew_LinieNr = _line_list[0].LinieNr;
                            short _next_LinieNr = _line_list[0].LinieNr;
                            List<Utilities.Enities.sales_line_class.sales_line_data> existing = new List<Utilities.Enities.sales_line_class.sales_line_data>();
                            existing = null;
                            // Built from the DataTable behind the grid, so existing[i] is expected
                            // to correspond to Rows[i] of that table, which the renumbering step
                            // relies on.
                            existing = Utilities.list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                            // Stays 0 when no existing line has the reference number. The later
                            // lookup then finds no match and the last grid row is activated
                            // instead.
                            int _activate_this_row = 0;
                            _line_list_insert_in_list = new List<Utilities.Enities.sales_line_class.sales_line_data>();
                            
                            if (existing != null && _head_list != null)
                            {
                                // Grid events are switched off while rows are added and LinieNr
                                // cells change, so the grid's own handlers do not react to each
                                // intermediate state of the renumbering.
                                Infragistics.Win.UltraWinGrid.GridEventManager eventManager = gridLines.EventManager;
                                if (eventManager.AllEventsEnabled)
                                    eventManager.AllEventsEnabled = false;

                                for (int i = 0; !(i > (UInt16)existing.Count() - 1); i++)
                                {
                                    // Lines before the reference line keep their numbers and are
                                    // neither written nor updated.
                                    if (existing[i].LinieNr < _prew_LinieNr)
                                    {
                                        _line_list_insert_in_list.Add(existing[i]);
                                    }
                                    else if (existing[i].LinieNr == _prew_LinieNr)
                                    {
                                        // The reference line itself is kept unchanged, and the new
                                        // line is created right after it.
                                        _line_list_insert_in_list.Add(existing[i]);
                                        new_row = new Utilities.Enities.sales_line_class.sales_line_data();

                                        // Called before the assignments below, so for the
                                        // properties assigned there the values set here take
                                        // precedence.
                                        new_product_to_list(new_row);

                                        _next_LinieNr++;

                                        // The in-memory object gets the same head-derived values
                                        // as the DataRow built below: company, document type 4,
                                        // the head's BilagsNr, FakHvd_id and Dim, product line
                                        // type 1 and quantity 1.
                                        new_row.LinieNr = _next_LinieNr;
                                        new_row.Company = Utilities.GlobalVar.ActiveId;
                                        new_row.BilagsType = 4;
                                        new_row.BilagsNr = _head_list[0].BilagsNr;
                                        new_row.LinieType = 1;
                                        new_row.came_from = "";
                                        new_row.c_date = DateTime.Now;
                                        new_row.c_by = Utilities.GlobalVar._CurrentUserId;
                                        new_row.m_date = DateTime.Now;
                                        new_row.m_by = Utilities.GlobalVar._CurrentUserId;
                                        new_row.FakHvd_id = _head_list[0].id;
                                        new_row.TransaktionsArt = "F";
                                        new_row.Dim = _head_list[0].Dim;

                                        new_row.Antal = (decimal)1.0;

                                        // A second representation of the same line is built as a
                                        // DataRow so it can be written through the table-based
                                        // insert helper.
                                        DataRow newRow = _ds_lines.Tables[_line_table_name].NewRow();
                                        Utilities.NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], newRow);
                                        newRow["Company"] = Utilities.GlobalVar.ActiveId;
                                        newRow["BilagsType"] = 4;
                                        newRow["BilagsNr"] = _head_list[0].BilagsNr;
                                        newRow["LinieNr"] = _next_LinieNr;
                                        newRow["LinieType"] = 1;
                                        newRow["Antal"] = (decimal)1.0;
                                        newRow["LevAntal"] = (decimal)1.0;
                                        newRow["came_from"] = "";
                                        newRow["c_date"] = DateTime.Now;
                                        newRow["c_by"] = Utilities.GlobalVar._CurrentUserId;
                                        newRow["m_date"] = DateTime.Now;
                                        newRow["m_by"] = Utilities.GlobalVar._CurrentUserId;
                                        newRow["FakHvd_id"] = _head_list[0].id;
                                        newRow["TransaktionsArt"] = "F";
                                        // Only the DataRow receives a delivery date, today's date
                                        // without time.
                                        newRow["LeveringsDato"] = DateTime.Now.Date;
                                        // The row is appended at the end of the table, so the
                                        // indices of the rows the loop still has to visit do not
                                        // shift.
                                        _ds_lines.Tables[_line_table_name].Rows.Add(newRow);
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(newRow);

                                        // Changes are accepted before and after copying new_row's
                                        // values into the row, so the table holds no pending
                                        // changes when the insert helper reads row _row_index.
                                        _ds_lines.AcceptChanges();
                                        Landaro.Utilities.list_converter.set_datatable_from_sales_line_list<Utilities.Enities.sales_line_class.sales_line_data>(new_row, _ds_lines, _line_table_name, _row_index);
                                        // identification_id and line_action are reset to 0 after
                                        // the list values are copied in, so they are not taken
                                        // from new_row.
                                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = 0;
                                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                                        _ds_lines.AcceptChanges();

                                        // Writes the new row to the database and returns its id,
                                        // which is cast to int and stored on new_row.
                                        int new_line_id = (int)ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, db.cn);

                                        // Remembers the inserted line's number so the same line
                                        // can be found and activated after the reload.
                                        _activate_this_row = _next_LinieNr;

                                        new_row.id = new_line_id;
                                        _line_list_insert_in_list.Add(new_row);
                                    }
                                    else if (existing[i].LinieNr > _prew_LinieNr)
                                    {
                                        // Every line after the reference line moves one number
                                        // down, for example old 3 becomes 4. The change is written
                                        // to table row i and saved through the update helper keyed
                                        // on "id".
                                        _next_LinieNr++;
                                        existing[i].LinieNr = _next_LinieNr;
                                        _line_list_insert_in_list.Add(existing[i]);
                                        _ds_lines.Tables[_line_table_name].Rows[i]["LinieNr"] = _next_LinieNr;
                                        _ds_lines.Tables[_line_table_name].AcceptChanges();
                                        int repone = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", db.cn);
                                    }
                                }

                                // Events are turned back on before the grid is rebound, so the
                                // activation and edit-mode actions below raise their normal grid
                                // events.
                                if (!eventManager.AllEventsEnabled)
                                    eventManager.AllEventsEnabled = true;

                                // The grid is cleared from its source first, then fresh DataSet
                                // and BindingSource objects are created and filled with the lines
                                // read back from the database. The grid therefore shows the stored
                                // numbering, not the in-memory edits.
                                _bs_lines = new BindingSource();
                                _ds_lines = new System.Data.DataSet();
                                gridLines.DataSource = null;
                                _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, db.da);

                                // A head without a database id shows an empty grid whatever the
                                // query returned.
                                if (_head_list[0].id == 0)
                                {
                                    _dt_lines.Rows.Clear();
                                }
                                // BindingSource resolves DataMember by table name, so the loaded
                                // table must be named _line_table_name for the grid to bind.
                                _ds_lines.Tables.Add(_dt_lines);
                                _ds_lines.AcceptChanges();
                                _bs_lines.DataSource = _ds_lines;
                                _bs_lines.DataMember = _line_table_name;
                                gridLines.SetDataBinding(_bs_lines, "");
                                // Compares as strings, so the cell's LinieNr value and the
                                // remembered short match on their text form, for example "3"
                                // against "3".
                                var ex_row = gridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());
                                if (ex_row != null)
                                {
                                    // A match hidden by the grid's filter is left inactive, and
                                    // the fallback to the last row is not used in that case.
                                    if (!ex_row.IsFilteredOut)
                                    {
                                        ex_row.Activate();
                                        gridLines.ActiveRow.Selected = true;
                                        ScrollRowToMiddle(gridLines.ActiveRow);
                                        // The sales settings choose the first cell to edit:
                                        // delivery date if linedate_field_tab is set, otherwise
                                        // line type if linetype_field_tab is set, otherwise the
                                        // product number. Edit mode is entered in each case.
                                        if (Parameters.sales_settings.linedate_field_tab)
                                        {
                                            gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                            gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                            gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        }
                                        else if (Parameters.sales_settings.linetype_field_tab)
                                        {
                                            gridLines.ActiveRow.Cells["LinieType"].Activate();
                                            gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                            gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        }
                                        else
                                        {
                                            gridLines.ActiveRow.Cells["VareNr"].Activate();
                                            gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                            gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        }
                                    }
                                }
                                else
                                {
                                    // Fallback when the new line cannot be found. The last row
                                    // gets the same first-cell choice, but edit mode is not
                                    // entered.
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

                            // samle_items is shown only when the help grids are switched on, and
                            // it is refilled either way.
                            if (_help_grids_visible)
                                samle_items.Visible = true;
                            else
                                samle_items.Visible = false;

                            // Clearing the data source before assigning the list makes the grid
                            // bind again to the new list object.
                            samle_items.DataSource = null;
                            samle_items.DataSource = _line_list_insert_in_list;
                        }
                    }
                    
                }
            }
        }
        /// <summary>
        /// Adding at the end is handed to InsertNewRowIntoGrid, with none of the renumbering done
        /// above.
        /// </summary>
        private void insert_line_at_bottom_Click(object sender, EventArgs e)
        {
            InsertNewRowIntoGrid();
        }
        private void delete_line_Click(object sender, EventArgs e)
        {
            // Deleting is passed on to DeleteKey_Pressed with the arguments true and null.
            DeleteKey_Pressed(true, null);
        }
        /// <summary>
        /// Renumbers all lines of the current head by delivery date, after confirmation, directly
        /// in the database. It then reloads the grid and reactivates the row that now carries the
        /// number of _line_list[0].
        /// </summary>
        private void sort_lines_date_Click(object sender, EventArgs e)
        {
            bool sort_lock_is_set = false;
            // The parse of Checked's own string form just yields Checked, so the sort is blocked
            // exactly when rbNotDetailInvoice is checked.
            bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out sort_lock_is_set);

            if (!sort_lock_is_set)
            {
                // Answering No leaves the lines unchanged and opens no connection.
                if (Utilities.MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter dato?", "Sorter linjer efter dato", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    using (var db = new Landaro.DAL.db_conn(this.Name))
                    {
                        // A new wait form is created for each sort and stored in the shared
                        // _runWaitForm field.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Sorter..", "linjer..", 200);
                        string updateQuery = @"With cte As ( SELECT *, ROW_NUMBER() OVER (ORDER BY LeveringsDato, LinieNr) AS RN FROM FAKLIN_TMP WHERE (FakHvd_id = @FakHvd_id) AND (Company = @Company) )UPDATE cte SET LinieNr = RN;";
                        // The command is created on the db_conn connection and set as the
                        // adapter's UpdateCommand, then executed directly. It is limited by
                        // parameters to the current head id and active company.
                        db.da.UpdateCommand = db.cn.CreateCommand();
                        db.da.UpdateCommand.CommandText = updateQuery;
                        var headIdParam = db.da.UpdateCommand.CreateParameter();
                        headIdParam.ParameterName = "@FakHvd_id";
                        headIdParam.Value = _head_list[0].id;
                        db.da.UpdateCommand.Parameters.Add(headIdParam);
                        var companyParam = db.da.UpdateCommand.CreateParameter();
                        companyParam.ParameterName = "@Company";
                        companyParam.Value = Utilities.GlobalVar.ActiveId;
                        db.da.UpdateCommand.Parameters.Add(companyParam);

                        // If the update fails, the wait form is closed, the error is shown and
                        // nothing is reloaded.
                        try
                        {
                            db.da.UpdateCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            MessageBox.Show("Sortering af linjer mislykkedes: " + ex.Message);
                            return;
                        }

                        // From here the grid is rebuilt from the database exactly as after an
                        // insert, so it shows the new numbering.
                        _runWaitForm.settext1("Opdater..", "[ Visning ]..");

                        _bs_lines = new BindingSource();
                        _ds_lines = new System.Data.DataSet();
                        gridLines.DataSource = null;
                        _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, db.da);

                        // A head without an id again gives an empty grid.
                        if (_head_list[0].id == 0)
                        {
                            _dt_lines.Rows.Clear();
                        }
                        _ds_lines.Tables.Add(_dt_lines);
                        _ds_lines.AcceptChanges();
                        _bs_lines.DataSource = _ds_lines;
                        _bs_lines.DataMember = _line_table_name;
                        gridLines.SetDataBinding(_bs_lines, "");
                        // The lookup uses the number _line_list[0] held before sorting. The row
                        // activated is whichever line now has that number, not necessarily the
                        // same line as before.
                        var ex_row = gridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _line_list[0].LinieNr.ToString());
                        if (ex_row != null)
                        {
                            if (!ex_row.IsFilteredOut)
                            {
                                ex_row.Activate();
                                gridLines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(gridLines.ActiveRow);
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
                            if (gridLines.Rows.Count > 0)
                            {
                                // With no match the last row is activated and its first cell is
                                // chosen by the same sales settings, without entering edit mode.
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
                        // The wait form is closed here, or above when the update fails. Any other
                        // exception thrown before this point leaves it open.
                        _runWaitForm.settext1("Opdater..", "[Succesfuldt ].. ", " [ 'ok' ]", 200);
                        // The wait form is closed and disposed only after the grid has been
                        // rebound and a row chosen.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                }
            }
            else
            {
                MessageBox.Show("Sortering af linjer, kan ikke ændres på en (enkelt linje faktura)");
            }
        }
        /// <summary>
        /// Renumbers the head's lines after confirmation: text lines first, then products of
        /// VareType 0, 3, 4 or 5, then VareType 1 lines. The grid is reloaded afterwards, and no
        /// row is reactivated.
        /// </summary>
        private void sort_lines_type_01_Click(object sender, EventArgs e)
        {
            if (Utilities.MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter tekst/vare/ydelser?", "Sorter linjer efter tekst/vare/ydelser", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                using (var db = new Landaro.DAL.db_conn(this.Name))
                {
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Sorter..", "linjer..", 200);
                    // Each CASE yields a value only for its group and NULL elsewhere. In SQL
                    // Server, NULLs sort last under DESC, so each DESC key moves its group ahead
                    // of the remaining rows. Text lines (LinieType 0) are ordered by date. The
                    // 0/3/4/5 product group is ordered by VareNr right-aligned in 20 characters
                    // and then by date. VareType 1 lines are ordered by VareNr. Right-aligning
                    // makes "9" sort before "10". Rows in none of the groups get all-NULL keys and
                    // come last, in an order the query does not fix.
                    string updateQuery = @"With cte As (
                                            SELECT *,
                                            ROW_NUMBER() OVER
                                            (
                                              ORDER BY
                                              CASE WHEN LinieType = 0 THEN LinieType END DESC
                                              ,CASE WHEN LinieType = 0 THEN LeveringsDato END
                                              ,CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5 ) THEN LinieType END DESC
                                              ,CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END
                                              ,CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato END
                                             ,CASE WHEN LinieType = 1 AND VareType = 1 THEN LinieType END DESC
                                             ,CASE WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END
                                            ) AS RN
                                            FROM FAKLIN_TMP WHERE (FakHvd_id = @FakHvd_id) AND (Company = @Company)
                                            )UPDATE cte SET LinieNr = RN;";
                    db.da.UpdateCommand = db.cn.CreateCommand();
                    db.da.UpdateCommand.CommandText = updateQuery;
                    var headIdParam = db.da.UpdateCommand.CreateParameter();
                    headIdParam.ParameterName = "@FakHvd_id";
                    headIdParam.Value = _head_list[0].id;
                    db.da.UpdateCommand.Parameters.Add(headIdParam);
                    var companyParam = db.da.UpdateCommand.CreateParameter();
                    companyParam.ParameterName = "@Company";
                    companyParam.Value = Utilities.GlobalVar.ActiveId;
                    db.da.UpdateCommand.Parameters.Add(companyParam);

                    // As with the date sort, a failed update closes the wait form and shows the
                    // error, and the grid is not reloaded.
                    try
                    {
                        db.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        MessageBox.Show("Sortering af linjer mislykkedes: " + ex.Message);
                        return;
                    }

                    _runWaitForm.settext1("Opdater..", "[ Visning ]..");

                    _bs_lines = new BindingSource();
                    _ds_lines = new System.Data.DataSet();
                    gridLines.DataSource = null;

                    // The grid is reloaded from the database by head id so it shows the numbers
                    // the update just wrote.
                    _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, db.da);

                    if (_head_list[0].id == 0)
                    {
                        _dt_lines.Rows.Clear();
                    }
                    _ds_lines.Tables.Add(_dt_lines);
                    _ds_lines.AcceptChanges();
                    _bs_lines.DataSource = _ds_lines;
                    _bs_lines.DataMember = _line_table_name;
                    // The grid is rebound here without activating a row, unlike the date sort.
                    gridLines.SetDataBinding(_bs_lines, "");

                    _runWaitForm.settext1("Opdater..", "[Succesfuldt ].. ", " [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }
        /// <summary>
        /// Same as the previous type sort but with the VareType 1 group placed before the 0/3/4/5
        /// group. Text lines still come first, and the grid is reloaded afterwards.
        /// </summary>
        private void sort_lines_type_02_Click(object sender, EventArgs e)
        {
            if (Utilities.MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter tekst/ydelser/vare?", "Sorter linjer efter tekst/ydelser/vare", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                using (var db = new Landaro.DAL.db_conn(this.Name))
                {
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Sorter..", "linjer..", 200);
                    // Group order here is: LinieType 0 by date, then LinieType 1 with VareType 1
                    // by right-aligned VareNr, then VareType 0, 3, 4 or 5 by right-aligned VareNr
                    // and date. Lines outside these groups get only NULL keys and end up last.
                    string updateQuery = @"With cte As (
                                            SELECT *,
                                            ROW_NUMBER() OVER
                                            (
                                              ORDER BY
                                              CASE WHEN LinieType = 0 THEN LinieType END DESC
                                              ,CASE WHEN LinieType = 0 THEN LeveringsDato END
                                              ,CASE WHEN LinieType = 1 AND VareType = 1 THEN LinieType END DESC
                                              ,CASE WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END
                                              ,CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType END DESC
                                              ,CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END
                                             ,CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato END
                                            ) AS RN
                                            FROM FAKLIN_TMP WHERE (FakHvd_id = @FakHvd_id) AND(Company = @Company)
                                            )UPDATE cte SET LinieNr = RN;";
                    db.da.UpdateCommand = db.cn.CreateCommand();
                    db.da.UpdateCommand.CommandText = updateQuery;
                    var headIdParam = db.da.UpdateCommand.CreateParameter();
                    headIdParam.ParameterName = "@FakHvd_id";
                    headIdParam.Value = _head_list[0].id;
                    db.da.UpdateCommand.Parameters.Add(headIdParam);
                    var companyParam = db.da.UpdateCommand.CreateParameter();
                    companyParam.ParameterName = "@Company";
                    companyParam.Value = Utilities.GlobalVar.ActiveId;
                    db.da.UpdateCommand.Parameters.Add(companyParam);

                    // A failed update closes the wait form and shows the error here too.
                    try
                    {
                        db.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        MessageBox.Show("Sortering af linjer mislykkedes: " + ex.Message);
                        return;
                    }

                    _runWaitForm.settext1("Opdater..", "[ Visning ]..");

                    _bs_lines = new BindingSource();
                    _ds_lines = new System.Data.DataSet();
                    gridLines.DataSource = null;

                    // Reload by head id, as in the other sorts, so the grid reflects the stored
                    // LinieNr values.
                    _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, db.da);

                    if (_head_list[0].id == 0)
                    {
                        _dt_lines.Rows.Clear();
                    }
                    _ds_lines.Tables.Add(_dt_lines);
                    _ds_lines.AcceptChanges();
                    _bs_lines.DataSource = _ds_lines;
                    _bs_lines.DataMember = _line_table_name;
                    gridLines.SetDataBinding(_bs_lines, "");


                    // The success text is shown before the wait form is closed and disposed.
                    _runWaitForm.settext1("Opdater..", "[Succesfuldt ].. ", " [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }
        /// <summary>
        /// The handler has an empty body, so clicking this menu item changes nothing.
        /// </summary>
        private void collect_lines_Click(object sender, EventArgs e)
        {
        }
    }
}
