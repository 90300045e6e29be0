/*
 * Click handlers for the sales-line grid: one inserts a blank line under the selected line, two
 * pass adding and deleting on to other form methods, and three renumber all lines of the open
 * document in the database, either by date or by line and item type. Each handler that changes
 * line numbers writes through a DAL.db_conn opened for that call. It then discards the form's
 * _bs_lines, _ds_lines and _dt_lines, reloads the lines for _head_list[0].id and rebinds
 * gridLines. The handlers share form state: _line_list[0] is the current line, _head_list[0] is
 * the document head, and _line_table_name names the line table inside _ds_lines. The sort handlers
 * renumber in a single SQL UPDATE, while the insert handler renumbers row by row in the DataTable
 * and writes each changed row separately.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using ToolLib;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {
        // ---------------------------------------------------------------------------------------------------------------
        // ---------------------------------------------------------------------------------------------------------------

        private void insert_line_under_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a line list exists and the grid has an active row; the method
            // then treats _line_list[0] as the selected line, and its LinieNr is the insertion
            // point.
            if ((_line_list != null) && (this.gridLines.ActiveRow != null))
            {
                // The selected line must have a positive id, so lines not yet stored in the
                // database get no line inserted under them.
                if (_line_list[0].id > 0)
                {
                    // Does nothing when the active row is the last visible row of the grid.
                    if (this.gridLines.DisplayLayout.ActiveRow.VisibleIndex != this.gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                    {
                        using (DAL.db_conn db = new DAL.db_conn(this.Name))
                        {
                            // _line_list_insert_in_list collects every line in its resulting
                            // order, including the new one, and is shown in samle_items at the
                            // end.
                            _line_list_insert_in_list = new List<Utilities.Enities.sales_line_class.sales_line_data>();
                            Utilities.Enities.sales_line_class.sales_line_data ins_line = new Utilities.Enities.sales_line_class.sales_line_data();

                            Int16 current_row_line_number;

                            Int16 current_insert_line_number;

                            current_row_line_number = this._line_list[0].LinieNr;

                            current_insert_line_number = this._line_list[0].LinieNr;

                            List<Utilities.Enities.sales_line_class.sales_line_data> active_line_list = new List<Utilities.Enities.sales_line_class.sales_line_data>();

                            active_line_list = null;

                            // Snapshot of the bound table as line objects; its index i is also
                            // used below as the row index into the DataTable, so the list has to
                            // follow the table's row order.
                            active_line_list = Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(this._ds_lines.Tables[this._line_table_name]);

                            int _activate_this_row = 0; // denne skal aktiveres

                            _line_list_insert_in_list = new List<Utilities.Enities.sales_line_class.sales_line_data>(); // denne skal en halv gang og returneres til list

                            if ((active_line_list != null) && (this._head_list != null))
                            {
                                // linjer  -----------------------------------------------------------------------------------------------
                                var lineEvents = this.gridLines.EventManager;
                                // Grid events are switched off while the bound table is edited row
                                // by row, so grid handlers do not react to the intermediate
                                // additions and renumbering; they are switched back on after the
                                // loop.
                                if (lineEvents.AllEventsEnabled) lineEvents.AllEventsEnabled = false;

                                for (int i = 0; i <= active_line_list.Count() - 1; i++)
                                {
                                    // Each line is classified by its old LinieNr against the split
                                    // point, but the numbers for the new line and for later lines
                                    // are handed out in list order from
                                    // current_insert_line_number, so they come out consecutive
                                    // only when the list is sorted by LinieNr.
                                    if (active_line_list[i].LinieNr < current_row_line_number)
                                    {
                                        // Under den valgte eller før 
                                        _line_list_insert_in_list.Add(active_line_list[i]);
                                    }
                                    else if (active_line_list[i].LinieNr == current_row_line_number)
                                    {
                                        // lige netop den valgte roe
                                        _line_list_insert_in_list.Add(active_line_list[i]);

                                        // new_product_to_list runs on the empty line first; the
                                        // assignments after it set the numbering and head fields,
                                        // so they replace anything it puts into those fields.
                                        ins_line = new Utilities.Enities.sales_line_class.sales_line_data();
                                        this.new_product_to_list(ins_line);

                                        // The new line takes the number right after the selected
                                        // one.
                                        current_insert_line_number++;

                                        ins_line.LinieNr = current_insert_line_number;
                                        ins_line.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                        ins_line.BilagsType = (short)4;
                                        // BilagsNr, FakHvd_id and Dim come from the head in
                                        // _head_list[0], which ties the new line to the open
                                        // document.
                                        ins_line.BilagsNr = this._head_list[0].BilagsNr;
                                        ins_line.LinieType = (short)1;
                                        ins_line.came_from = "";
                                        ins_line.c_date = DateTime.Now;
                                        ins_line.c_by = Landaro.Utilities.GlobalVar._CurrentUserId;
                                        ins_line.m_date = DateTime.Now;
                                        ins_line.m_by = Landaro.Utilities.GlobalVar._CurrentUserId;
                                        ins_line.FakHvd_id = this._head_list[0].id;
                                        ins_line.TransaktionsArt = "F";
                                        ins_line.Dim = this._head_list[0].Dim;

                                        ins_line.Antal = 1.00m;

                                        // ny --------------------
                                        DataRow rowData = this._ds_lines.Tables[this._line_table_name].NewRow();
                                        // A matching DataRow is built in the bound table with the
                                        // same values, plus LevAntal and LeveringsDato set to
                                        // today's date without time, so the insert below has a
                                        // complete row to write.
                                        Landaro.Utilities.NewRecord.InitNewRecord(this._ds_lines.Tables[this._line_table_name], rowData);

                                        rowData["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                        rowData["BilagsType"] = (int)4;
                                        rowData["BilagsNr"] = this._head_list[0].BilagsNr;
                                        rowData["LinieNr"] = current_insert_line_number;
                                        rowData["LinieType"] = 1;
                                       
                                        rowData["Antal"] = 1.00m;
                                        rowData["LevAntal"] = 1.00m;

                                        rowData["came_from"] = "";
                                        rowData["c_date"] = DateTime.Now;
                                        rowData["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                        rowData["m_date"] = DateTime.Now;
                                        rowData["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                        rowData["FakHvd_id"] = this._head_list[0].id;
                                        rowData["TransaktionsArt"] = "F";

                                        rowData["LeveringsDato"] = DateTime.Now.Date;

                                        // Rows.Add appends at the end of the table, so the indexes
                                        // of the existing rows, which the renumbering branch uses
                                        // as i, do not shift.
                                        this._ds_lines.Tables[this._line_table_name].Rows.Add(rowData);
                                        // _row_index records where the new row landed; the copy
                                        // from ins_line and DoInsert_WOC both address the row by
                                        // this index.
                                        _row_index = this._ds_lines.Tables[this._line_table_name].Rows.IndexOf(rowData);

                                        // ny ------------------------------------------------

                                        this._ds_lines.AcceptChanges();


                                        // Copies the ins_line values into the new DataRow, then
                                        // sets identification_id and line_action to 0 before the
                                        // row is written.
                                        Landaro.Utilities.list_converter.set_datatable_from_sales_line_list(ins_line, _ds_lines, _line_table_name, _row_index);
                                        this._ds_lines.Tables[this._line_table_name].Rows[_row_index]["identification_id"] = 0;
                                        this._ds_lines.Tables[this._line_table_name].Rows[_row_index]["line_action"] = 0;
                                        this._ds_lines.AcceptChanges();

                                        // DoInsert_WOC writes the row at _row_index over the open
                                        // connection and returns its id, which is stored on
                                        // ins_line so the entry shown in samle_items carries the
                                        // database id.
                                        int insert_id = ToolLib.DbFunctionsAll.DoInsert_WOC(
                                          this._ds_lines.Tables[this._line_table_name],
                                          _row_index,
                                          1, true, db.cn);

                                        // Kept so the new line can be found again after the grid
                                        // is rebound; if no line matched the selected number it
                                        // stays 0.
                                        _activate_this_row = current_insert_line_number; // denne skal aktiveres
                                        ins_line.id = insert_id;

                                        _line_list_insert_in_list.Add(ins_line);
                                    }
                                    else if (active_line_list[i].LinieNr > current_row_line_number)
                                    {
                                        // Each line after the selected one gets the next free
                                        // number, so with consecutive numbering it moves down by
                                        // one (old 3 becomes 4), and any gaps after the split
                                        // point are closed.
                                        current_insert_line_number++;

                                        // Under den valgte og frem efter der indsættes en ny
                                        active_line_list[i].LinieNr = current_insert_line_number;

                                        _line_list_insert_in_list.Add(active_line_list[i]);

                                        // The same row is renumbered in the DataTable by index i
                                        // and written with DoUpdate_WOC, which receives the row
                                        // index and "id" as the key column.
                                        this._ds_lines.Tables[this._line_table_name].Rows[i]["LinieNr"] = current_insert_line_number;
                                        this._ds_lines.Tables[this._line_table_name].AcceptChanges();

                                        int insert_id = ToolLib.DbFunctionsAll.DoUpdate_WOC(
                                          this._ds_lines.Tables[this._line_table_name],
                                          i,
                                          1, true, "id", db.cn);

                                    }
                                }

                                if (!lineEvents.AllEventsEnabled) lineEvents.AllEventsEnabled = true;

                                // --------------------------------------------------------------------------------------------------

                                _bs_lines = new BindingSource();
                                // After the database writes, the in-memory tables are replaced by
                                // a fresh load from the database, so the grid shows the stored
                                // numbers and ids rather than the edited copy.
                                _ds_lines = new DataSet();
                                this.gridLines.DataSource = null;

                                _dt_lines = DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(this._head_list[0].id, db.da);

                                // For a head id of 0 the fetched rows are cleared, so the grid is
                                // bound to an empty table that keeps its columns.
                                if (this._head_list[0].id == 0)
                                {
                                    _dt_lines.Rows.Clear();
                                }

                                _ds_lines.Tables.Add(_dt_lines);
                                _ds_lines.AcceptChanges();

                                _bs_lines.DataSource = _ds_lines;
                                _bs_lines.DataMember = _line_table_name;


                                // --------------------------------------------------------------------------------------------
                                this.gridLines.SetDataBinding(_bs_lines, "");
                                // The new line is found by comparing each row's LinieNr cell, as
                                // text, with _activate_this_row.
                                UltraGridRow foundRow;

                                // rækkefølgen er vigtig

                                foundRow = this.gridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());

                                // A found row is activated, selected and scrolled to the middle,
                                // then one cell enters edit mode: LeveringsDato if
                                // linedate_field_tab is set, otherwise LinieType if
                                // linetype_field_tab is set, otherwise VareNr.
                                if (foundRow != null)
                                {
                                    // If the match is filtered out, no row is activated.
                                    if (!foundRow.IsFilteredOut)
                                    {
                                        foundRow.Activate();
                                        this.gridLines.ActiveRow.Selected = true;

                                        this.ScrollRowToMiddle(this.gridLines.ActiveRow);

                                        if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                        {
                                            this.gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                            this.gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                            this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        }
                                        else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                        {
                                            this.gridLines.ActiveRow.Cells["LinieType"].Activate();
                                            this.gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                            this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        }
                                        else
                                        {
                                            this.gridLines.ActiveRow.Cells["VareNr"].Activate();
                                            this.gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                            this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        }
                                    }
                                }
                                else
                                {
                                    // When the new line is not found, the last grid row is
                                    // activated and the same cell choice is made, without
                                    // selecting the row or entering edit mode.
                                    if (this.gridLines.Rows.Count > 0)
                                    {
                                        this.gridLines.Rows[this.gridLines.Rows.Count - 1].Activate();

                                        if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                        {
                                            this.gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                            this.gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                        }
                                        else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                        {
                                            this.gridLines.ActiveRow.Cells["LinieType"].Activate();
                                            this.gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                        }
                                        else
                                        {
                                            this.gridLines.ActiveRow.Cells["VareNr"].Activate();
                                            this.gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                        }
                                    }
                                }

                                // ---------------------------------------------------
                            }

                            // This part also runs when the line list or head was missing above,
                            // and samle_items then shows an empty list; its visibility follows
                            // _help_grids_visible.
                            if (_help_grids_visible)
                            {
                                this.samle_items.Visible = true;
                            }
                            else this.samle_items.Visible = false;

                            this.samle_items.DataSource = null;

                            this.samle_items.DataSource = _line_list_insert_in_list;

                        }
                    }
                }
            }
        }
        private void insert_line_at_bottom_Click(object sender, EventArgs e)
        {
            InsertNewRowIntoGrid();
        }
        private void delete_line_Click(object sender, EventArgs e)
        {
            DeleteKey_Pressed(true, null);
        }

        /// <summary>
        /// After a confirmation, renumbers every line of the open document by delivery date, but
        /// only when rbNotDetailInvoice is not checked; otherwise it shows a message and changes
        /// nothing.
        /// </summary>
        private void sort_lines_date_Click(object sender, EventArgs e)
        {
            Boolean _val = false;

            // Passes the Checked state through ToString and TryParse, so _val ends up equal to
            // rbNotDetailInvoice.Checked.
            Boolean.TryParse(this.rbNotDetailInvoice.Checked.ToString(), out _val);

            if (_val == false)
            {
                if (Utilities.MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter dato?", "Sorter linjer efter dato", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                   == DialogResult.Yes)
                {
                    // The wait form stays up during the update and the reload, and is closed and
                    // disposed either in the catch block or at the end.
                    using (DAL.db_conn db = new DAL.db_conn(this.Name))
                    {
                        // start af kald til waitform ---------------------------
                        _runWaitForm = new SplashScreen.CWaitFormSmall();

                        _runWaitForm.Show();

                        _runWaitForm.Apptext(Application.ProductName,
                                      "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                                      100
                                      );


                        _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                        // ----------------------------------------------------------------

                        string _sql_cmd;

                        _sql_cmd = "With cte As ( SELECT *, ROW_NUMBER() OVER (ORDER BY LeveringsDato, LinieNr) AS RN FROM FAKLIN_TMP WHERE (FakHvd_id = @FakHvd_id) AND (Company = @Company) " + ")" +
                                   "UPDATE cte SET LinieNr = RN;";

                        db.da.UpdateCommand = db.cn.CreateCommand();
                        db.da.UpdateCommand.CommandText = _sql_cmd;
                        // Only rows of the open head and the active company are renumbered, and
                        // both values are passed as parameters, not built into the SQL text.
                        db.da.UpdateCommand.Parameters.AddWithValue("@FakHvd_id", _head_list[0].id);
                        db.da.UpdateCommand.Parameters.AddWithValue("@Company", Utilities.GlobalVar.ActiveId);

                        // If the update fails, the wait form is closed, the error is shown and
                        // nothing is reloaded.
                        try
                        {
                            int _result = db.da.UpdateCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            MessageBox.Show("Sortering af linjer mislykkedes: " + ex.Message);
                            return;
                        }

                        _runWaitForm.settext1("Opdater.. [ Visning ]..");

                        // ---------------------------------------------------------------------------------------------

                        _bs_lines = new BindingSource();
                        // The reload works like the one after an insert: a new BindingSource and
                        // DataSet, the grid unbound, and the lines fetched again for the head and
                        // rebound.
                        _ds_lines = new DataSet();
                        this.gridLines.DataSource = null;

                        _dt_lines = DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(this._head_list[0].id, db.da);
                        if (this._head_list[0].id == 0)
                        {
                            _dt_lines.Rows.Clear();
                        }

                        _ds_lines.Tables.Add(_dt_lines);
                        _ds_lines.AcceptChanges();

                        _bs_lines.DataSource = _ds_lines;
                        _bs_lines.DataMember = _line_table_name;


                        // --------------------------------------------------------------------------------------------
                        this.gridLines.SetDataBinding(_bs_lines, "");
                        // The row to activate is looked up by the LinieNr that _line_list[0] had
                        // before the sort, so after renumbering it can be a different line from
                        // the one selected before.
                        UltraGridRow foundRow;

                        // rækkefølgen er vigtig

                        foundRow = this.gridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _line_list[0].LinieNr.ToString());

                        // Same activation and cell choice as after an insert, but no cell enters
                        // edit mode.
                        if (foundRow != null)
                        {
                            if (!foundRow.IsFilteredOut)
                            {
                                foundRow.Activate();
                                this.gridLines.ActiveRow.Selected = true;

                                this.ScrollRowToMiddle(this.gridLines.ActiveRow);

                                if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                {
                                    this.gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                    this.gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                }
                                else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                {
                                    this.gridLines.ActiveRow.Cells["LinieType"].Activate();
                                    this.gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                }
                                else
                                {
                                    this.gridLines.ActiveRow.Cells["VareNr"].Activate();
                                    this.gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                }
                            }
                        }
                        else
                        {
                            if (this.gridLines.Rows.Count > 0)
                            {
                                this.gridLines.Rows[this.gridLines.Rows.Count - 1].Activate();

                                if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                {
                                    this.gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                    this.gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                }
                                else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                {
                                    this.gridLines.ActiveRow.Cells["LinieType"].Activate();
                                    this.gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                }
                                else
                                {
                                    this.gridLines.ActiveRow.Cells["VareNr"].Activate();
                                    this.gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                }
                            }
                        }

                        // ---------------------------------------------------
                        _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);

                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    };
                }
            }
            else
            {
                MessageBox.Show("Sortering af linjer, kan ikke ændres på en (enkelt linje faktura)");
            }
        }
        /// <summary>
        /// After a confirmation, renumbers the document's lines by a grouped ordering; unlike the
        /// date sort it does not check rbNotDetailInvoice and does not activate a row after
        /// rebinding.
        /// </summary>
        private void sort_lines_type_01_Click(object sender, EventArgs e)
        {
            if (Utilities.MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter tekst/vare/ydelser?", "Sorter linjer efter tekst/vare/ydelser", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                   == DialogResult.Yes)
            {
                using (DAL.db_conn db = new DAL.db_conn(this.Name))
                {
                    // start af kald til waitform ---------------------------
                    _runWaitForm = new SplashScreen.CWaitFormSmall();

                    _runWaitForm.Show();

                    _runWaitForm.Apptext(Application.ProductName,
                                  "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                                  100
                                  );

                    _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                    // ----------------------------------------------------------------

                    string _sql_cmd;

                    // Each CASE key is null outside its group, and with DESC SQL Server puts nulls
                    // last. So rows with LinieType 0 come first, ordered by LeveringsDato. Next
                    // come LinieType 1 rows with VareType 0, 3, 4 or 5, by padded VareNr and then
                    // date, and then LinieType 1 rows with VareType 1, by padded VareNr. Rows in
                    // none of these groups are null on every key and come last, in an order this
                    // ORDER BY does not fix.
                    _sql_cmd = "With cte As ( SELECT *, ROW_NUMBER() OVER ( ORDER BY CASE WHEN LinieType = 0 THEN LinieType END DESC, CASE WHEN LinieType = 0 THEN LeveringsDato END, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType END DESC, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato END, CASE WHEN LinieType = 1 AND VareType = 1 THEN LinieType END DESC, CASE WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END  ) AS RN FROM FAKLIN_TMP WHERE (FakHvd_id = @FakHvd_id) AND (Company = @Company) " +
                              ")" +
                              "UPDATE cte SET LinieNr = RN;";

                    db.da.UpdateCommand = db.cn.CreateCommand();
                    db.da.UpdateCommand.CommandText = _sql_cmd;
                    db.da.UpdateCommand.Parameters.AddWithValue("@FakHvd_id", _head_list[0].id);
                    db.da.UpdateCommand.Parameters.AddWithValue("@Company", Utilities.GlobalVar.ActiveId);

                    try
                    {
                        int _result = db.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        MessageBox.Show("Sortering af linjer mislykkedes: " + ex.Message);
                        return;
                    }

                    _runWaitForm.settext1("Opdater.. [ Visning ]..");

                    // ---------------------------------------------------------------------------------------------

                    _bs_lines = new BindingSource();
                    // The grid is rebound to freshly loaded lines so that it shows the new LinieNr
                    // order.
                    _ds_lines = new DataSet();
                    this.gridLines.DataSource = null;

                    _dt_lines = DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(this._head_list[0].id, db.da);
                    if (this._head_list[0].id == 0)
                    {
                        _dt_lines.Rows.Clear();
                    }

                    _ds_lines.Tables.Add(_dt_lines);
                    _ds_lines.AcceptChanges();

                    _bs_lines.DataSource = _ds_lines;
                    _bs_lines.DataMember = _line_table_name;


                    // --------------------------------------------------------------------------------------------
                    this.gridLines.SetDataBinding(_bs_lines, "");

                    // ---------------------------------------------------
                    _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                };
            }
        }
        /// <summary>
        /// Works like sort_lines_type_01_Click, except that the LinieType 1, VareType 1 group comes
        /// before the VareType 0, 3, 4, 5 group and is ordered by VareNr alone.
        /// </summary>
        private void sort_lines_type_02_Click(object sender, EventArgs e)
        {
            if (Utilities.MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter tekst/ydelser/vare?", "Sorter linjer efter tekst/ydelser/vare", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                   == DialogResult.Yes)
            {
                using (DAL.db_conn db = new DAL.db_conn(this.Name))
                {
                    // start af kald til waitform ---------------------------
                    _runWaitForm = new SplashScreen.CWaitFormSmall();

                    _runWaitForm.Show();

                    _runWaitForm.Apptext(Application.ProductName,
                                  "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                                  100
                                  );


                    _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                    // ----------------------------------------------------------------

                    string _sql_cmd;

                    // RIGHT(space(20)+ISNULL(VareNr,''),20) left-pads VareNr with spaces to 20
                    // characters, so shorter numbers sort before longer ones. For example, "9"
                    // becomes 19 spaces plus "9" and sorts before "10" with 18 spaces, because a
                    // space sorts before a digit. A null VareNr becomes 20 spaces and sorts first
                    // in its group, and a longer value keeps only its last 20 characters.
                    _sql_cmd = "With cte As ( SELECT *, ROW_NUMBER() OVER ( ORDER BY CASE WHEN LinieType = 0 THEN LinieType END DESC, CASE WHEN LinieType = 0 THEN LeveringsDato END, CASE WHEN LinieType = 1 AND VareType = 1 THEN LinieType END DESC, CASE WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType END DESC, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato END  ) AS RN FROM FAKLIN_TMP WHERE (FakHvd_id = @FakHvd_id) AND(Company = @Company) " +
                              ")" +
                              "UPDATE cte SET LinieNr = RN;";

                    db.da.UpdateCommand = db.cn.CreateCommand();
                    db.da.UpdateCommand.CommandText = _sql_cmd;
                    db.da.UpdateCommand.Parameters.AddWithValue("@FakHvd_id", _head_list[0].id);
                    db.da.UpdateCommand.Parameters.AddWithValue("@Company", Utilities.GlobalVar.ActiveId);

                    try
                    {
                        int _result = db.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        MessageBox.Show("Sortering af linjer mislykkedes: " + ex.Message);
                        return;
                    }

                    _runWaitForm.settext1("Opdater.. [ Visning ]..");

                    // ---------------------------------------------------------------------------------------------

                    _bs_lines = new BindingSource();
                    _ds_lines = new DataSet();
                    this.gridLines.DataSource = null;

                    _dt_lines = DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(this._head_list[0].id, db.da);
                    if (this._head_list[0].id == 0)
                    {
                        _dt_lines.Rows.Clear();
                    }

                    _ds_lines.Tables.Add(_dt_lines);
                    _ds_lines.AcceptChanges();

                    _bs_lines.DataSource = _ds_lines;
                    _bs_lines.DataMember = _line_table_name;


                    // --------------------------------------------------------------------------------------------
                    this.gridLines.SetDataBinding(_bs_lines, "");

                    // ---------------------------------------------------
                    _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                };
            }
        }

        private void collect_lines_Click(object sender, EventArgs e)
        {
            
        }
    }
}
