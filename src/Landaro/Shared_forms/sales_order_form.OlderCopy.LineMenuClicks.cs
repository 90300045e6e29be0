/*
 * Handles the line context-menu actions of the sales order form: inserting a line under the active
 * one, adding or deleting a line, re-sorting the lines, and moving lines to another stock
 * location. The handlers share the form's line DataSet (_ds_lines), its binding source and the
 * GridLines grid. Each database action opens its own db_conn, writes through DbFunctionsAll and,
 * for the insert and sort actions, then reloads the lines for the current head id and rebinds the
 * grid. Grid events are switched off while the line table is edited in bulk, and focus after a
 * reload goes to a cell chosen by the sales settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using ToolLib;
using System.Data.Linq;
using Landaro.Parameters;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Landaro.Functions.prompt;
using Landaro.Utilities.Loader;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.Enities.ThirdParty.Incasso;
using Infragistics.Shared;
using Infragistics.Documents.Excel;
using System.Dynamic;
using Landaro.DAL.Entity;
using Landaro.Utilities.Enities.general_class.language;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        private void insert_line_under_Click(object sender, EventArgs e)
        {
            // Runs only when a line is selected, that line already has a database id, and the
            // active row is not the last visible row. Inserting under the last row is left to
            // insert_line_at_bottom_Click.
            if (_line_list != null && this.GridLines.ActiveRow != null && _line_list[0].id > 0 && this.GridLines.DisplayLayout.ActiveRow.VisibleIndex != this.GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
            {
                // One connection serves every insert and update in the loop and the reload that
                // follows, and it is disposed when the handler ends.
                using (db_conn conn = new db_conn(this.Name))
                {
                    _line_list_insert_in_list = new List<sales_line_data>();
                    sales_line_data line_work = new sales_line_data();
                    // old_linie_nr stays fixed as the split point. linienr starts at the same
                    // value and is raised once for the new line and once for each later line, so
                    // it always holds the next number to hand out.
                    Int16 old_linie_nr = _line_list[0].LinieNr;
                    Int16 linienr = _line_list[0].LinieNr;
                    List<sales_line_data> full_line_list = new List<sales_line_data>();
                    full_line_list = null;
                    // The list is taken from the table before the new row is added, so the loop
                    // walks only the existing lines. Index i is used for both the list and the
                    // table rows, which requires the list to keep the table's row order.
                    full_line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
                    // Remembers the number given to the new line, so the rebound grid can find and
                    // activate it by LinieNr.
                    int _activate_this_row = 0;
                    _line_list_insert_in_list = new List<sales_line_data>();
                    if (full_line_list != null)
                    {
                        if (_head_list != null)
                        {
                            // Stops grid event handlers from reacting to each table edit while
                            // numbers are rewritten and rows are added. Events are switched back
                            // on after the loop.
                            this.GridLines.EventManager.AllEventsEnabled = false;
                            for (int i = 0; i <= full_line_list.Count() - 1; i++)
                            {
                                if (full_line_list[i].LinieNr < old_linie_nr)
                                {
                                    //ingen ændring
                                    _line_list_insert_in_list.Add(full_line_list[i]);
                                }
                                else if (full_line_list[i].LinieNr == old_linie_nr)
                                {
                                    //indsæt ny - denne nr - øg denne nr med 1
                                    _line_list_insert_in_list.Add(full_line_list[i]);
                                    // Builds the new line in memory first. The same values are
                                    // written to a fresh table row, line_work is then copied onto
                                    // that row, and the row is sent to the database.
                                    line_work = new sales_line_data();
                                    // new_product_to_list fills line_work with its defaults before
                                    // the fields below overwrite number, document, head and audit
                                    // data.
                                    new_product_to_list(line_work);
                                    linienr += 1;
                                    line_work.LinieNr = linienr;
                                    line_work.Company = GlobalVar.ActiveId;
                                    // BilagsType 4 is written to both the list entry and the table
                                    // row. Both use sales_settings.sales_default_linetype for
                                    // LinieType, and line_work is copied onto the row afterwards.
                                    line_work.BilagsType = (short)4;
                                    line_work.BilagsNr = _head_list[0].BilagsNr;
                                    line_work.LinieType = Convert.ToInt16(sales_settings.sales_default_linetype);
                                    line_work.came_from = "";
                                    line_work.c_date = DateTime.Now;
                                    line_work.c_by = GlobalVar._CurrentUserId;
                                    line_work.m_date = DateTime.Now;
                                    line_work.m_by = GlobalVar._CurrentUserId;
                                    line_work.FakHvd_id = _head_list[0].id;
                                    line_work.TransaktionsArt = "F";
                                    line_work.Dim = _head_list[0].Dim;
                                    // The quantity starts at one for both the list entry and the
                                    // row (Antal), and the row's LevAntal also starts at one.
                                    line_work.Antal = 1.00M;
                                    // InitNewRecord runs on the empty row before any field is set,
                                    // so the explicit values below take precedence over whatever
                                    // it fills in.
                                    DataRow new_row = _ds_lines.Tables[_line_table_name].NewRow();
                                    NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], new_row);
                                    new_row["Company"] = GlobalVar.ActiveId;
                                    new_row["BilagsType"] = 4;
                                    new_row["BilagsNr"] = _head_list[0].BilagsNr;
                                    new_row["LinieNr"] = linienr;
                                    new_row["LinieType"] = sales_settings.sales_default_linetype;
                                    new_row["Antal"] = 1.00M;
                                    new_row["LevAntal"] = 1.00M;
                                    new_row["came_from"] = "";
                                    new_row["c_date"] = DateTime.Now;
                                    new_row["c_by"] = GlobalVar._CurrentUserId;
                                    new_row["m_date"] = DateTime.Now;
                                    new_row["m_by"] = GlobalVar._CurrentUserId;
                                    new_row["FakHvd_id"] = _head_list[0].id;
                                    new_row["TransaktionsArt"] = "F";
                                    // Only the table row gets a delivery date, which is today's
                                    // date without the time part.
                                    new_row["LeveringsDato"] = DateTime.Now.Date;
                                    // Rows.Add appends at the end of the table, so the positions i
                                    // of the existing rows stay valid for the Rows[i] updates made
                                    // later in this loop.
                                    _ds_lines.Tables[_line_table_name].Rows.Add(new_row);
                                    // _row_index, a form field, points at the appended row. Both
                                    // the copy from line_work and the insert use it.
                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(new_row);
                                    // AcceptChanges marks the new row as Unchanged before
                                    // line_work's values are copied onto it.
                                    _ds_lines.AcceptChanges();
                                    list_converter.set_datatable_from_sales_line_list<sales_line_data>(line_work, _ds_lines, _line_table_name, _row_index);
                                    // These two columns are reset to 0 after the copy, so the
                                    // copied line_work values do not carry over into the inserted
                                    // row.
                                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = 0;
                                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                                    _ds_lines.AcceptChanges();
                                    // The id returned by the insert is stored on line_work, so the
                                    // list shown in samle_items holds the new database id.
                                    int cur_id = DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, conn.cn);
                                    _activate_this_row = linienr;
                                    line_work.id = cur_id;
                                    _line_list_insert_in_list.Add(line_work);
                                }
                                else if (full_line_list[i].LinieNr > old_linie_nr)
                                {
                                    //ændre alle numre i tabel
                                    linienr += 1;
                                    // Each later line moves up by one, both in the list and in the
                                    // table row at the same position, and the row is then saved by
                                    // its id column.
                                    full_line_list[i].LinieNr = linienr;
                                    _line_list_insert_in_list.Add(full_line_list[i]);
                                    _ds_lines.Tables[_line_table_name].Rows[i]["LinieNr"] = linienr;
                                    _ds_lines.Tables[_line_table_name].AcceptChanges();
                                    DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", conn.cn);
                                }
                            }
                            // Events are re-enabled before the rebinding below, so the activation
                            // and selection calls raise the grid's usual events.
                            this.GridLines.EventManager.AllEventsEnabled = true;
                            // Rebuilds the binding from scratch: new BindingSource and DataSet,
                            // grid detached, and lines re-read from the database for the head id.
                            // The grid therefore shows the stored numbering rather than the edited
                            // in-memory table.
                            _bs_lines = new BindingSource();
                            _ds_lines = new DataSet();
                            this.GridLines.DataSource = null;
                            _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);
                            // A head with id 0 has no stored lines, so any rows returned are
                            // discarded.
                            if (_head_list[0].id == 0) _dt_lines.Rows.Clear();
                            _ds_lines.Tables.Add(_dt_lines);
                            _ds_lines.AcceptChanges();
                            _bs_lines.DataSource = _ds_lines;
                            _bs_lines.DataMember = _line_table_name;
                            this.GridLines.SetDataBinding(_bs_lines, "");
                            // Values are matched as strings, which compares the Int16 line number
                            // in _activate_this_row with the cell's value text.
                            UltraGridRow current_row = GridLines.Rows.Where(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString()).FirstOrDefault();
                            // If the new line is found but hidden by a filter, nothing is
                            // activated. The last-row fallback runs only when no row carries the
                            // number.
                            if (current_row != null)
                            {
                                if (!current_row.IsFilteredOut)
                                {
                                    current_row.Activate();
                                    this.GridLines.ActiveRow.Selected = true;
                                    ScrollRowToMiddle(this.GridLines.ActiveRow);
                                    // Focus goes to the delivery-date cell if that setting is on,
                                    // else to the line-type cell, else to the item number, and the
                                    // grid enters edit mode there so the user can type straight
                                    // into the new line.
                                    if (sales_settings.linedate_field_tab == true)
                                    {
                                        this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                        this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                        this.GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    }
                                    else if (sales_settings.linetype_field_tab == true)
                                    {
                                        this.GridLines.ActiveRow.Cells["LinieType"].Activate();
                                        this.GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                        this.GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    }
                                    else
                                    {
                                        this.GridLines.ActiveRow.Cells["VareNr"].Activate();
                                        this.GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                        this.GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    }
                                }
                            }
                            else
                            {

                                // Fallback when the new line number is not in the reloaded grid:
                                // the last row is activated and the preferred cell is selected,
                                // but edit mode is not entered.
                                if (this.GridLines.Rows.Count > 0)
                                {
                                    this.GridLines.Rows[this.GridLines.Rows.Count - 1].Activate();
                                    if (sales_settings.linedate_field_tab == true)
                                    {
                                        this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                        this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                    }
                                    else if (sales_settings.linetype_field_tab == true)
                                    {
                                        this.GridLines.ActiveRow.Cells["LinieType"].Activate();
                                        this.GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                    }
                                    else
                                    {
                                        this.GridLines.ActiveRow.Cells["VareNr"].Activate();
                                        this.GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                    }
                                }
                            }
                        }
                    }

                    // The helper grid's visibility follows _help_grids_visible. This runs whenever
                    // the guard passed, even if no line list could be built, in which case the
                    // grid is bound to an empty list.
                    if (_help_grids_visible == true)
                        this.samle_items.Visible = true;
                    else this.samle_items.Visible = false;
                    // Clearing the data source first makes the grid drop its old binding before it
                    // takes the newly built list.
                    this.samle_items.DataSource = null;
                    this.samle_items.DataSource = _line_list_insert_in_list;
                }

            }
        }

        /// <summary>
        /// Unlike insert_line_under_Click, this action has no guard on the active row and hands
        /// straight off to InsertNewLine.
        /// </summary>
        private void insert_line_at_bottom_Click(object sender, EventArgs e)
        {
            InsertNewLine();
        }

        private void delete_line_Click(object sender, EventArgs e)
        {
            // The true argument is passed unchanged to DeleteKey_Pressed, which does all of the
            // delete work.
            DeleteKey_Pressed(true);
        }

        /// <summary>
        /// Re-sorts the stored lines by date after a Yes confirmation, then reloads the grid and
        /// moves focus back to the previous line number.
        /// </summary>
        private void sort_lines_date_Click(object sender, EventArgs e)
        {
            bool predefined_invoice_lam = false;
            // Parsing the text of Checked gives the same value as Checked itself. Sorting is
            // allowed only when rbNotDetailInvoice is not checked.
            bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out predefined_invoice_lam);
            if (predefined_invoice_lam == false)
            {
                if (LandaroMessageBox.Show("Ønsker du at sortere linjerne efter dato?", "Sorter linjer efter dato",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // The small wait form stays open through the sort and the reload and is
                        // closed and disposed at the end of the using block.
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);
                        int ordre_id;
                        // If the id cannot be parsed, ordre_id stays 0 and that value is passed to
                        // the sort.
                        int.TryParse(Convert.ToString(_head_list[0].id), out ordre_id);
                        // The sort runs on the database side, keyed by the order id. The grid's
                        // table is not touched until the reload below.
                        SalesFunctions.SortLinesOnDate(ordre_id, conn);
                        _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");
                        //Refresh
                        _bs_lines = new BindingSource();
                        _ds_lines = new DataSet();
                        this.GridLines.DataSource = null;
                        _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);
                        if (_head_list[0].id == 0) _dt_lines.Rows.Clear();
                        _ds_lines.Tables.Add(_dt_lines);
                        _ds_lines.AcceptChanges();
                        _bs_lines.DataSource = _ds_lines;
                        _bs_lines.DataMember = _line_table_name;
                        this.GridLines.SetDataBinding(_bs_lines, "");
                        // The lookup uses the line number _line_list[0] had before sorting, so it
                        // activates whichever line carries that number after the sort.
                        UltraGridRow current_row = GridLines.Rows.Where(r => r.Cells["LinieNr"].Value.ToString() == _line_list[0].LinieNr.ToString()).FirstOrDefault();
                        if (current_row != null)
                        {
                            if (!current_row.IsFilteredOut)
                            {
                                current_row.Activate();
                                this.GridLines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(this.GridLines.ActiveRow);
                                // Same cell choice as after an insert (delivery date, then line
                                // type, then item number), but no edit mode is entered after a
                                // sort.
                                if (sales_settings.linedate_field_tab == true)
                                {
                                    this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                    this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;

                                }
                                else if (sales_settings.linetype_field_tab == true)
                                {
                                    this.GridLines.ActiveRow.Cells["LinieType"].Activate();
                                    this.GridLines.ActiveRow.Cells["LinieType"].Selected = true;

                                }
                                else
                                {
                                    this.GridLines.ActiveRow.Cells["VareNr"].Activate();
                                    this.GridLines.ActiveRow.Cells["VareNr"].Selected = true;

                                }
                            }
                        }
                        else
                        {

                            // If that number is no longer present, the last row is activated with
                            // the same cell preference.
                            if (this.GridLines.Rows.Count > 0)
                            {
                                this.GridLines.Rows[this.GridLines.Rows.Count - 1].Activate();
                                if (sales_settings.linedate_field_tab == true)
                                {
                                    this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                    this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                }
                                else if (sales_settings.linetype_field_tab == true)
                                {
                                    this.GridLines.ActiveRow.Cells["LinieType"].Activate();
                                    this.GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                }
                                else
                                {
                                    this.GridLines.ActiveRow.Cells["VareNr"].Activate();
                                    this.GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                }
                            }
                        }
                        _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                }

            }
            else
            {
                // Shown instead of the confirmation when rbNotDetailInvoice is checked. Nothing is
                // sorted.
                LandaroMessageBox.Show("Sortering af linjer, kan ikke ændres på en (enkelt linje faktura)");
            }
        }

        /// <summary>
        /// Runs the database sort SortLinesOnTextProductService after a Yes confirmation and
        /// rebinds the grid. Unlike the date sort, there is no check on rbNotDetailInvoice and no
        /// row is reactivated afterwards.
        /// </summary>
        private void sort_lines_type_01_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Ønsker du at sortere linjerne efter tekst/vare/ydelser?", "Sorter linjer efter tekst/vare/ydelser",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);
                    int ordre_id;
                    // A failed parse leaves ordre_id at 0 for the sort call.
                    int.TryParse(Convert.ToString(_head_list[0].id), out ordre_id);
                    SalesFunctions.SortLinesOnTextProductService(ordre_id, conn);
                    _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");
                    //Refresh
                    _bs_lines = new BindingSource();
                    _ds_lines = new DataSet();
                    this.GridLines.DataSource = null;
                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);
                    // Lines are discarded for an unsaved head (id 0), as in the other reloads.
                    if (_head_list[0].id == 0) _dt_lines.Rows.Clear();
                    _ds_lines.Tables.Add(_dt_lines);
                    _ds_lines.AcceptChanges();
                    _bs_lines.DataSource = _ds_lines;
                    _bs_lines.DataMember = _line_table_name;
                    this.GridLines.SetDataBinding(_bs_lines, "");
                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Identical to sort_lines_type_01_Click except that it calls
        /// SortLinesOnTextServiceProduct, so the two sort orders differ only inside SalesFunctions.
        /// </summary>
        private void sort_lines_type_02_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Ønsker du at sortere linjerne efter tekst/ydelser/vare?", "Sorter linjer efter tekst/ydelser/vare",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);
                    int ordre_id;
                    int.TryParse(Convert.ToString(_head_list[0].id), out ordre_id);
                    // The sort is done in the database for this order id before the lines are
                    // re-read.
                    SalesFunctions.SortLinesOnTextServiceProduct(ordre_id, conn);
                    _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");
                    _bs_lines = new BindingSource();
                    _ds_lines = new DataSet();
                    this.GridLines.DataSource = null;
                    // The lines are re-read after the sort so the grid shows the new order.
                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);
                    if (_head_list[0].id == 0) _dt_lines.Rows.Clear();
                    _ds_lines.Tables.Add(_dt_lines);
                    _ds_lines.AcceptChanges();
                    _bs_lines.DataSource = _ds_lines;
                    _bs_lines.DataMember = _line_table_name;
                    this.GridLines.SetDataBinding(_bs_lines, "");
                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }

        private void collect_lines_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves lines to a chosen stock location, either every line or only lines of one item
        /// type. It updates the single matching inventory transaction of each moved line,
        /// recalculates that product's stock totals, and finally saves the changed lines.
        /// </summary>
        private void change_location_Click(object sender, EventArgs e)
        {
            // Blocked on a single-line or fixed-price invoice (rbNotDetailInvoice checked). A
            // warning is shown and the method returns before any dialog opens.
            if (rbNotDetailInvoice.Checked)
            {
                Landaro.Utilities.LandaroMessageBox.Show("Denne funktion er ikke mulig, på 1.linje/fastpris faktura!",
                          "Advarsel!",
                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                if (!rbNotDetailInvoice.Checked)
                {
                    bool line_has_changes = false;
                    // Both the Warehouses and the SalesOrderflow licence flags must be set.
                    // Otherwise the method does nothing, without a message.
                    if (LicenseUtils.Warehouses)
                    {
                        if (LicenseUtils.SalesOrderflow)
                        {
                            int selected_location = 0;
                            Landaro.Utilities.change_item_type item_change = new Landaro.Utilities.change_item_type();
                            List<sales_head_data> head_list = new List<sales_head_data>();
                            head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                            List<sales_line_data> line_list = new List<sales_line_data>();
                            line_list = null;
                            // The lines are rebuilt from the bound table, so edits already in the
                            // grid's table are included. With zero lines no dialog is shown.
                            line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
                            if (line_list.Count > 0)
                            {
                                change_to_location_on_lines frm_change = new change_to_location_on_lines();
                                // The dialog receives a copy of the location table, so changes
                                // inside the dialog do not reach the form's _dt_inven_locations.
                                frm_change._dt_all_locations = _dt_inven_locations.Copy();
                                if (frm_change.ShowDialog() == DialogResult.OK)
                                {
                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        item_change = change_item_type.All;
                                        int cb_value = 0;
                                        // The item-type combo value is read twice: cast directly
                                        // to change_item_type to pick the All or filtered branch,
                                        // and mapped to LagerVareTyper for the filter.
                                        int.TryParse(frm_change.cb_item_type.Value.ToString(), out cb_value);
                                        item_change = (change_item_type)cb_value;
                                        LagerVareTyper vare_type = new LagerVareTyper();
                                        vare_type = LagerVareTyper.Vare;
                                        // Values 0 and 1, and any unknown value, map to Vare.
                                        // Value 2 maps to Ydelse, 3 to Engros and 4 to Assembly.
                                        switch (cb_value)
                                        {
                                            case 0: vare_type = LagerVareTyper.Vare; break;
                                            case 1: vare_type = LagerVareTyper.Vare; break;
                                            case 2: vare_type = LagerVareTyper.Ydelse; break;
                                            case 3: vare_type = LagerVareTyper.Engros; break;
                                            case 4: vare_type = LagerVareTyper.Assembly; break;
                                            default: vare_type = LagerVareTyper.Vare; break;
                                        }
                                        selected_location = 0;
                                        // If the location value cannot be parsed,
                                        // selected_location stays 0 and 0 is written as the new
                                        // location.
                                        int.TryParse(frm_change.cb_to_location.Value.ToString(), out selected_location);
                                        if (LandaroMessageBox.Show("Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?", "Information!",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            _runWaitForm = new WaitFormSmall();
                                            _runWaitForm.Show();
                                            _runWaitForm.SetLoaderText("Retter linjer... [ Salgsmodul ]..", 50);
                                            // lines_saved starts true, so if no line changes the
                                            // run still counts as successful and no warning is
                                            // shown.
                                            long identification_id = -1;
                                            bool lines_saved = true;
                                            var line_num = -1;
                                            // Lines are processed from last to first, while
                                            // line_num counts up from 0 so the progress text reads
                                            // 1/N, 2/N and so on. With 3 lines, i runs 2, 1, 0 and
                                            // the text shows 1/3, 2/3, 3/3.
                                            for (int i = line_list.Count - 1; i >= 0; i--)
                                            {
                                                line_num = line_num + 1;
                                                _runWaitForm.SetLoaderText("Tjekker og ændre - [ Behandler Linje " + (line_num + 1).ToString() + "/" + line_list.Count.ToString() + "]..");
                                                if (item_change == change_item_type.All)
                                                {
                                                    int cur_varetype = 0;
                                                    if (line_list[i].Varetype.HasValue)
                                                    {
                                                        int.TryParse(line_list[i].Varetype.ToString(), out cur_varetype);
                                                    }
                                                    // In the All branch every line gets the new
                                                    // location, whatever its item type.
                                                    line_list[i].Lokation = selected_location.ToString();
                                                    line_has_changes = true;
                                                    string item_nr = line_list[i].VareNr;
                                                    identification_id = 0;
                                                    if (line_list[i].identification_id.HasValue)
                                                        long.TryParse(line_list[i].identification_id.ToString(), out identification_id);
                                                    // Inventory is touched only for lines with a
                                                    // positive identification_id and a non-empty item
                                                    // number. Other lines get the new Lokation on the
                                                    // line only.
                                                    if (identification_id > 0 && item_nr != "")
                                                    {
                                                        // The shared _dt_inven_transact field is replaced by
                                                        // the transactions found for this line's
                                                        // identification id.
                                                        _dt_inven_transact.Clear();
                                                        _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);
                                                        // Only an exact single match is moved. With zero or
                                                        // several transactions for the id, the inventory is
                                                        // left as it is, though the line itself still gets
                                                        // the new location.
                                                        if (_dt_inven_transact.Rows.Count == 1)
                                                        {
                                                            _dt_inven_transact.Rows[0]["location_id"] = selected_location;
                                                            DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", conn.cn);
                                                            // After the transaction's location_id is saved, the
                                                            // stock totals for that one product are rebuilt from
                                                            // its transactions.
                                                            InventoryFunctions.update_invensum_from_inven_transactions_one_product(item_nr, conn.da, false, false);
                                                        }
                                                    }
                                                }
                                                else if (item_change != change_item_type.All)
                                                {
                                                    int cur_item_type = 0;
                                                    if (line_list[i].Varetype.HasValue)
                                                    {
                                                        int.TryParse(line_list[i].Varetype.ToString(), out cur_item_type);
                                                    }
                                                    // A line with no Varetype counts as type 0 here, and
                                                    // it is moved only if vare_type's numeric value is
                                                    // also 0.
                                                    if (cur_item_type == (int)vare_type)
                                                    {
                                                        line_list[i].Lokation = selected_location.ToString();
                                                        line_has_changes = true;
                                                        string item_nr = line_list[i].VareNr;
                                                        identification_id = 0;
                                                        if (line_list[i].identification_id.HasValue)
                                                            long.TryParse(line_list[i].identification_id.ToString(), out identification_id);
                                                        if (identification_id > 0 && item_nr != "")
                                                        {
                                                            _dt_inven_transact.Clear();
                                                            _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);
                                                            if (_dt_inven_transact.Rows.Count == 1)
                                                            {
                                                                _dt_inven_transact.Rows[0]["location_id"] = selected_location;
                                                                DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", conn.cn);
                                                                InventoryFunctions.update_invensum_from_inven_transactions_one_product(item_nr, conn.da, false, false);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // The edited list is written back into the bound table
                                            // with grid events off, and each row is then saved by
                                            // its id.
                                            if (line_has_changes)
                                            {
                                                this.GridLines.EventManager.AllEventsEnabled = false;
                                                if (list_converter.set_datatable_from_sales_line_list<sales_line_data>(line_list, _ds_lines.Tables[_line_table_name]))
                                                {
                                                    for (int i = _ds_lines.Tables[_line_table_name].Rows.Count - 1; i >= 0; i--)
                                                    {
                                                        _runWaitForm.SetLoaderText("Gemmer - [ Behandler Linje " + (i + 1).ToString() + "/" + _ds_lines.Tables[_line_table_name].Rows.Count.ToString() + "]..");
                                                        // A zero result from DoUpdate_WOC counts as a failed
                                                        // save. The remaining rows are still attempted, and
                                                        // any single failure triggers the warning below.
                                                        if (DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", conn.cn) == 0) lines_saved = false;
                                                    }
                                                }
                                                else
                                                    lines_saved = false;
                                                this.GridLines.EventManager.AllEventsEnabled = true;
                                            }

                                            if (lines_saved)
                                                _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                            // The wait form is closed before any failure message,
                                            // so the warning is not hidden behind it.
                                            _runWaitForm.CloseWaitForm(200);
                                            _runWaitForm.Dispose();
                                            if (!lines_saved)
                                                LandaroMessageBox.Show("Linjerne kunne ikke gemmes!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        }
                                    }
                                }
                                // The location dialog is disposed whether it was confirmed or
                                // cancelled, once the line list was non-empty.
                                frm_change.Dispose();
                            }
                        }
                    }
                }
            }
        }
    }
}
