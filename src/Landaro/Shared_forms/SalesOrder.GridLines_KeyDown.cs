/*
 * Handles keystrokes on the sales order lines grid and turns them into line-editing actions.
 * Escape reverts a changed row. Shift+F2 inserts a saved blank line below the current one and
 * renumbers the lines after it. F3, Up and Down validate and commit the row before they move or
 * append a line. Left and Right move between cells depending on where the caret is. Ctrl
 * combinations open fixed texts, a size-based price calculator, a number calculator or the product
 * catalogue. The cell snapshot in _current_cell, the line types in _FakturaLineTypes_now and
 * _FakturaLineTypes_before, and the first entry of _line_list are shared with the rest of the form
 * and decide most branches. Tab and Return only set a flag inside the key switch, and the
 * column-specific move runs after it.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data.Entity.Infrastructure;
using FastReport;
using FastReport.Data;
using System.Media;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.ThirdParty;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Utilities.CustomerEnities;
using static Landaro.Utilities.ProductEnities;
using Landaro.Utilities.AddressEnities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.Product;
using static Landaro.Utilities.order_calculate;
using Form = System.Windows.Forms.Form;
using ToolLib;
using System.Security.Policy;
namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        #region GridLines ///////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// KeyDown handler for GridLines. Each case either sets e.Handled so the grid ignores the
        /// key, or leaves it unset or false so the grid or cell editor processes the key as usual.
        /// Several branches send keys back into the grid, with SendKeys or GridFunction.send_key,
        /// so this handler can run again for the synthetic key. Those nested runs see the same
        /// shared fields, so the order in which fields are set before a key is sent matters.
        /// </summary>
        private void GridLines_KeyDown(object sender, KeyEventArgs e)
        {
            // The outer try catches anything not handled inside a case and logs it with the key
            // code and the current cell's text and column key. The key press then ends without
            // further action instead of surfacing an error to the user.
            try
            {
                // do_it holds the checked state of rbNotDetailInvoice, read back by parsing its
                // "True"/"False" text. When that radio button is checked the handler does nothing
                // at all, so none of the key actions below apply in that mode.
                bool do_it = false;
                _ = bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out do_it);

                if (!do_it)
                {
                    // _current_cell is reset and then snapshotted from the active cell on every
                    // key press. Later branches, helper calls and the outer catch read this
                    // snapshot rather than GridLines.ActiveCell, which can change while a case
                    // runs.
                    _current_cell = null;
                    if (GridLines.ActiveCell != null)
                    {
                        _current_cell = GridLines.ActiveCell;
                    }
                    // move_to_next_cell is set only by the Tab/Return case. The column-specific
                    // navigation that uses it runs after the switch, so the Tab/Return case itself
                    // does no moving.
                    bool move_to_next_cell = false;
                    switch (e.KeyCode)
                    {
                        case Keys.Escape:
                            // Escape acts only when the active row has uncommitted changes. With
                            // an unchanged row the key falls through to the plain break and the
                            // grid handles Escape itself.
                            if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
                            {
                                // AfterCellUpdate is detached so that removing the temporary line
                                // and re-activating cells below do not run the cell-update logic.
                                // It is reattached at the end of this branch.
                                GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
                                RemoveTmpLine(true);
                                // If removing the line left the grid empty, a fresh line is
                                // inserted at once and put into edit mode, so the grid always
                                // keeps an editable line. The Enter sent afterwards goes through
                                // this handler again as Keys.Return.
                                if (GridLines.Rows.Count == 0)
                                {
                                    InsertNewLine();
                                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    SendKeys.Send("{ENTER}");
                                }
                                else if (GridLines.Rows.Count > 0)
                                {
                                    if (GridLines.ActiveRow != null)
                                    {
                                        if (_current_cell != null)
                                        {
                                            // The cell in the same column as the snapshot is
                                            // re-activated and put into edit mode, so the user
                                            // stays in the column where Escape was pressed.
                                            GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                            GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        }
                                    }
                                    else
                                    {
                                        // With no active row left, the row is found from the
                                        // binding source's current item. Its index in the lines
                                        // table is used directly as the grid row index, so this
                                        // relies on grid rows and table rows being in the same
                                        // order.
                                        DataRow row;
                                        row = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                                        GridLines.Rows[_row_index].Activate();
                                        GridLines.ActiveRow.Selected = true;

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
                                // Reattached here only after both sub-branches have finished, so
                                // the re-activation steps above run without the cell-update
                                // handler.
                                GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                                break;
                            }
                            break;
                        case Keys.N:
                            if (e.Control)
                            {
                                // Ctrl+N is handed to Control_N with the event arguments. A plain
                                // N falls through to break and is typed into the cell normally.
                                Control_N(e);
                                break;
                            }
                            break;
                        case Keys.F:
                            // Ctrl+F opens the fixed-text picker, but only from the Betegnelse or
                            // Note column. The column key is compared lower-cased, so the column's
                            // casing does not matter.
                            if (e.Control && _current_cell != null && GridLines.ActiveRow != null)
                                if (GridLines.ActiveCell != null && (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note"))
                                {
                                    // SuppressKeyPress stops the F character from also being typed
                                    // into the cell after the shortcut.
                                    e.SuppressKeyPress = true;
                                    using (db_conn de = new db_conn(this.Name))
                                    {
                                        // A small wait form is shown while the fixed texts are
                                        // loaded. The connection is opened inside the using block,
                                        // and the wait form is closed and disposed before the
                                        // search dialog opens.
                                        _runWaitForm = new WaitFormSmall();
                                        _runWaitForm.Show();
                                        _runWaitForm.SetLoaderText("Indlæser.. [ Faste tekster ]..", 500);
                                        DataTable dt = db_text_archiv_func.Get_form_fixed_texts(2, de.da);
                                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                                        _runWaitForm.CloseWaitForm(200);
                                        _runWaitForm.Dispose();

                                        DialogResult dlg_result = DialogResult.None;
                                        // The search dialog reports its outcome through
                                        // dlg_result, passed by ref. The chosen text comes back in
                                        // k, and an empty k counts as no choice.
                                        string k = F5_search.search_of_fixed_text(dt, "", ref dlg_result, "Text");

                                        if (dlg_result == DialogResult.OK && k != "")
                                        {
                                            // The chosen text is always appended to Betegnelse,
                                            // even when the shortcut was pressed in Note. It goes
                                            // on a new line after the existing value, and a null
                                            // value becomes an empty string first, so the cell
                                            // then starts with a line break.
                                            GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                                            GridLines.ActiveRow.Cells["Betegnelse"].Value = GridLines.ActiveRow.Cells["Betegnelse"].Value?.ToString() + Environment.NewLine + k;
                                        }
                                    }
                                }
                            break;
                        case Keys.F2:
                            // Shift+F2 inserts a blank line directly below the current one. It
                            // requires that _line_list's first line is already saved (id above 0)
                            // and that the active row is not the last visible row, because the
                            // last row is extended by F3 and Down instead.
                            if (e.Shift && _line_list != null && _line_list[0].id > 0 && GridLines.DisplayLayout.ActiveRow.VisibleIndex != GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                            {
                                using (db_conn conn = new db_conn(this.Name))
                                {
                                    // head_date defaults to a year-2000 marker and takes the
                                    // head's delivery date when one is set. Later code treats year
                                    // 2000 as meaning no date.
                                    DateTime head_date = new DateTime(2000, 1, 1);
                                    if (_head_list != null)
                                    {
                                        head_date = _head_list[0].LeveringsDato.HasValue ? _head_list[0].LeveringsDato.Value : new DateTime(2000, 1, 1);
                                    }

                                    sales_line_class.sales_line_data new_line;
                                    // current_line_no is the line number of the line being
                                    // inserted under, and stays fixed. line_no starts equal to it
                                    // and is incremented once for the new line and once for each
                                    // line after it.
                                    short current_line_no = _line_list[0].LinieNr;
                                    short line_no = _line_list[0].LinieNr;
                                    // all_lines is built from the lines table. The loop below uses
                                    // its index i to address the same table row, so the list is
                                    // expected to keep the table's row order.
                                    List<sales_line_class.sales_line_data> all_lines = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
                                    int _activate_this_row = 0;
                                    _line_list_insert_in_list = new List<sales_line_class.sales_line_data>();

                                    if (all_lines != null && _head_list != null)
                                    {
                                        // All grid events are switched off while rows are added
                                        // and renumbered, so per-row handlers do not fire for each
                                        // intermediate change. The finally block switches them
                                        // back on even if an insert or update throws.
                                        GridEventManager event_manager = GridLines.EventManager;
                                        if (event_manager.AllEventsEnabled)
                                        {
                                            event_manager.AllEventsEnabled = false;
                                        }
                                        try
                                        {

                                        for (int i = 0; i < all_lines.Count(); i++)
                                        {
                                            if (all_lines[i].LinieNr < current_line_no)
                                            {
                                                _line_list_insert_in_list.Add(all_lines[i]);
                                            }
                                            else if (all_lines[i].LinieNr == current_line_no)
                                            {
                                                _line_list_insert_in_list.Add(all_lines[i]);

                                                // new_line is the list-side copy of the inserted
                                                // line, used later to fill the DataRow and the
                                                // samle_items grid. Document type 4, transaction
                                                // kind "F", quantity 1 and the head's id, document
                                                // number and dimension tie it to this order head.
                                                new_line = new sales_line_class.sales_line_data();
                                                new_product_to_list(new_line);
                                                line_no++;
                                                new_line.LinieNr = line_no;
                                                new_line.Company = GlobalVar.ActiveId;
                                                new_line.BilagsType = 4;
                                                new_line.BilagsNr = _head_list[0].BilagsNr;
                                                new_line.LinieType = Convert.ToInt16(sales_settings.sales_default_linetype);
                                                new_line.came_from = "";
                                                new_line.c_date = DateTime.Now;
                                                new_line.c_by = GlobalVar._CurrentUserId;
                                                new_line.m_date = DateTime.Now;
                                                new_line.m_by = GlobalVar._CurrentUserId;
                                                new_line.FakHvd_id = _head_list[0].id;
                                                new_line.TransaktionsArt = "F";
                                                new_line.Dim = _head_list[0].Dim;
                                                new_line.Antal = 1.00M;

                                                // The DataRow repeats the same values as new_line.
                                                // The list object is copied over this row further
                                                // down, so the two must agree on every field set
                                                // here.
                                                DataRow new_row = _ds_lines.Tables[_line_table_name].NewRow();
                                                NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], new_row);
                                                new_row["Company"] = GlobalVar.ActiveId;
                                                new_row["BilagsType"] = 4;
                                                new_row["BilagsNr"] = _head_list[0].BilagsNr;
                                                new_row["LinieNr"] = line_no;
                                                // The row takes the configured default line type,
                                                // as the list object above does.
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

                                                DateTime last_line_date = new DateTime(2000, 1, 1);
                                                // The new line's date is taken from the row it is
                                                // inserted under. A value that is empty or does not
                                                // parse falls back to the 2000 marker.
                                                if (GridLines.Rows.Count >= 1)
                                                {
                                                    // Row i is the table row of the current line, the
                                                    // line the new one is inserted under, because the
                                                    // new row has not been added yet at this point.
                                                    if (!DateTime.TryParse(_ds_lines.Tables[_line_table_name].Rows[i]["LeveringsDato"].ToString(), out last_line_date))
                                                    {
                                                        last_line_date = new DateTime(2000, 1, 1);
                                                    }
                                                }

                                                // Date rule in order of priority. If the setting is
                                                // on and the line above has a real date, that date
                                                // is used. Otherwise, with the head setting on, the
                                                // head date is used, or today when the head has no
                                                // date. In all other cases today's date is used.
                                                if (workorder_settings.set_new_line_date_from_line_over && last_line_date.Year != 2000)
                                                {
                                                    new_row["LeveringsDato"] = last_line_date.Date;
                                                }
                                                else if (workorder_settings.set_new_line_date_from_head)
                                                {
                                                    new_row["LeveringsDato"] = head_date.Year == 2000 ? DateTime.Now.Date : head_date;
                                                }
                                                else
                                                {
                                                    new_row["LeveringsDato"] = DateTime.Now.Date;
                                                }

                                                // The list object is copied onto the row below, so it carries the date chosen.
                                                new_line.LeveringsDato = (DateTime)new_row["LeveringsDato"];
                                                // The new row is appended at the end of the table.
                                                // Row indexes of the existing lines therefore stay
                                                // the same, and Rows[i] still addresses the right
                                                // line for the rest of the loop.
                                                _ds_lines.Tables[_line_table_name].Rows.Add(new_row);
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(new_row);
                                                // AcceptChanges marks the rows as unchanged. Saving
                                                // is done explicitly by DoInsert_WOC with the row
                                                // index, not through the DataSet's change tracking.
                                                _ds_lines.AcceptChanges();
                                                list_converter.set_datatable_from_sales_line_list(new_line, _ds_lines, _line_table_name, _row_index);
                                                // identification_id and line_action are set to 0
                                                // after the list object is copied. This overrides
                                                // whatever the copy wrote into those two columns
                                                // before the row is inserted.
                                                _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = 0;
                                                _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                                                _ds_lines.AcceptChanges();

                                                // DoInsert_WOC writes the row to the database and
                                                // returns the new id. The id is put on new_line so
                                                // that the samle_items list shows the saved line.
                                                int new_id = ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, conn.cn);
                                                // The line number of the inserted line is kept so
                                                // that the matching grid row can be found and
                                                // focused after the grid is reloaded.
                                                _activate_this_row = line_no;
                                                new_line.id = new_id;
                                                _line_list_insert_in_list.Add(new_line);
                                            }
                                            else if (all_lines[i].LinieNr > current_line_no)
                                            {
                                                // Each later line gets the next number, both in the
                                                // list and in its table row. It is then written to
                                                // the database by id, so the stored order matches
                                                // the on-screen order.
                                                line_no++;
                                                all_lines[i].LinieNr = line_no;
                                                _line_list_insert_in_list.Add(all_lines[i]);
                                                _ds_lines.Tables[_line_table_name].Rows[i]["LinieNr"] = line_no;
                                                _ds_lines.Tables[_line_table_name].AcceptChanges();
                                                ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", conn.cn);
                                            }
                                        }
                                        }
                                        finally
                                        {
                                        if (!event_manager.AllEventsEnabled)
                                        {
                                            event_manager.AllEventsEnabled = true;
                                        }
                                        }

                                        // After saving, the binding source, dataset and grid
                                        // binding are rebuilt from the database by head id, so the
                                        // grid shows the saved ids and line numbers. A head id of
                                        // 0 leaves an empty table.
                                        _bs_lines = new BindingSource();
                                        _ds_lines = new DataSet();
                                        GridLines.DataSource = null;
                                        _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);
                                        if (_head_list[0].id == 0)
                                        {
                                            _dt_lines.Rows.Clear();
                                        }
                                        _ds_lines.Tables.Add(_dt_lines);
                                        _ds_lines.AcceptChanges();
                                        _bs_lines.DataSource = _ds_lines;
                                        _bs_lines.DataMember = _line_table_name;
                                        GridLines.SetDataBinding(_bs_lines, "");

                                        // Finds the new line by comparing LinieNr as text with the
                                        // remembered line number. If no line was inserted,
                                        // _activate_this_row stays 0 and the fallback to the last
                                        // row applies instead.
                                        UltraGridRow activate_row = GridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());
                                        if (activate_row != null)
                                        {
                                            // A row hidden by the grid filter is not activated,
                                            // and focus is then left wherever the rebinding put
                                            // it.
                                            if (!activate_row.IsFilteredOut)
                                            {
                                                activate_row.Activate();
                                                GridLines.ActiveRow.Selected = true;
                                                ScrollRowToMiddle(GridLines.ActiveRow);
                                                // Focus goes to the first entry column set in the
                                                // settings: LeveringsDato if the date field is a tab
                                                // stop, then LinieType, otherwise VareNr. The same
                                                // three-way choice recurs throughout this handler.
                                                if (sales_settings.linedate_field_tab)
                                                {
                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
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
                                        else if (GridLines.Rows.Count > 0)
                                        {
                                            GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                                            if (sales_settings.linedate_field_tab)
                                            {
                                                GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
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

                                    // samle_items shows the renumbered list including the new
                                    // line. Its visibility follows _help_grids_visible, and the
                                    // data source is cleared first so the grid takes the new list.
                                    samle_items.Visible = _help_grids_visible;
                                    samle_items.DataSource = null;
                                    samle_items.DataSource = _line_list_insert_in_list;
                                }
                            }
                            break;
                        case Keys.F5:
                            // F5 needs an active row and a cell snapshot. The value list opens
                            // only for VareNr, Betegnelse, Lokation, LinieType and Dim. In other
                            // columns the key is marked handled and does nothing.
                            if (GridLines.ActiveRow != null && _current_cell != null)
                            {
                                e.Handled = true;
                                if (_current_cell.Column.Key == "VareNr" || _current_cell.Column.Key == "Betegnelse" || _current_cell.Column.Key == "Lokation" || _current_cell.Column.Key == "LinieType" || _current_cell.Column.Key == "Dim")
                                {
                                    ShowActiveCellValueList();
                                }
                            }
                            else
                            {
                                // When there is no active row or cell, a warning message box is
                                // shown instead.
                                _ = LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;
                        case Keys.Delete:
                            // Delete is marked handled up front, so it does nothing by default. It
                            // is released to the cell editor only while a cell is in edit mode,
                            // and that is the only way plain Delete erases text.
                            e.Handled = true;
                            // Only Ctrl+Delete with no other modifier deletes a line, because
                            // Modifiers is compared for equality. Ctrl+Shift+Delete takes the
                            // plain Delete path.
                            if (e.Modifiers == Keys.Control)
                            {
                                e.Handled = true;
                                // The active row, or else the active cell's row, is selected and
                                // activated first, so the selection check below sees the row the
                                // user is on.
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

                                if (GridLines.ActiveCell != null && GridLines.ActiveCell.IsInEditMode)
                                {
                                    e.Handled = false;
                                }
                                else if (GridLines.ActiveRow != null && GridLines.Selected.Rows.Count == 1)
                                {
                                    e.Handled = true;
                                    DeleteKey_Pressed(true, null);
                                }
                                else
                                {
                                    _ = LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else if (GridLines.ActiveCell != null && GridLines.ActiveCell.IsInEditMode)
                            {
                                e.Handled = false;
                            }
                            break;
                        // F3 commits the current line and moves on. On the last visible row it
                        // appends a new line, and on any other row it moves to the next row. It
                        // works only when _line_list holds exactly one line.
                        case Keys.F3:
                            try
                            {
                                if (_current_cell != null && _line_list.Count == 1)
                                {
                                    if (GridLines.ActiveRow.DataChanged)
                                    {
                                        // VareNr and the line type are read from the row as it is
                                        // on screen, because a changed row has not been written
                                        // back to the list yet.
                                        string vare_nr = "";
                                        if (GridLines.ActiveRow.Cells["VareNr"] != null)
                                        {
                                            vare_nr = Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value);
                                            _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                                        }

                                        // The row is committed only if the cell validates and the
                                        // line type fits the product number. Product and product
                                        // group lines need a VareNr, and text or untyped lines
                                        // must have none. Otherwise F3 does nothing.
                                        if (validate_cell_if_changed() &&
                                            (((_FakturaLineTypes_now == SalesLineTypes.Product || _FakturaLineTypes_now == SalesLineTypes.ProductGroup) && !string.IsNullOrEmpty(vare_nr)) ||
                                             ((_FakturaLineTypes_now == SalesLineTypes.Text || _FakturaLineTypes_now == SalesLineTypes.None) && string.IsNullOrEmpty(vare_nr))))
                                        {
                                            GridLines.UpdateData();
                                            // On the last visible row a new line is inserted and
                                            // opened for editing. The Enter that follows comes
                                            // back through this handler as Keys.Return.
                                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                            {
                                                InsertNewLine();
                                                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                SendKeys.Send("{ENTER}");
                                                e.Handled = true;
                                            }
                                            else if (GridLines.Rows.Count > 0)
                                            {
                                                UltraGridRow active_row = GridLines.ActiveRow;
                                                active_row.Activate();
                                                active_row.Selected = true;

                                                if (_current_cell != null)
                                                {
                                                    _current_cell.Activate();
                                                    _current_cell.Selected = true;

                                                    if (_line_list != null)
                                                    {
                                                        // For an unsaved line (id 0) that has a main product
                                                        // number, Escape is sent, focus moves to the last
                                                        // row's entry column and Down is sent. A saved line
                                                        // simply moves to the next row.
                                                        if (_line_list[0].id == 0 && _line_list[0].HovedVareNr != "")
                                                        {
                                                            GridFunction.send_key(GridLines, Keys.Escape);
                                                            if (GridLines.Rows.Count > 0)
                                                            {
                                                                GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                                                                if (sales_settings.linedate_field_tab)
                                                                {
                                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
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
                                                                SendKeys.Send("{DOWN}");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            GridFunction.select_next_row(GridLines, null);
                                                        }
                                                    }
                                                }
                                                else if (sales_settings.linedate_field_tab)
                                                {
                                                    active_row.Cells["LeveringsDato"].Activate();
                                                    active_row.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (sales_settings.linetype_field_tab)
                                                {
                                                    active_row.Cells["LinieType"].Activate();
                                                    active_row.Cells["LinieType"].Selected = true;
                                                }
                                                else
                                                {
                                                    active_row.Cells["VareNr"].Activate();
                                                    active_row.Cells["VareNr"].Selected = true;
                                                }
                                                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An unchanged row needs no validation. _row_index is
                                        // refreshed from the binding source's current row so that
                                        // it points at this row's table index for code that uses
                                        // it later.
                                        DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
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
                                                UltraGridRow active_row = GridLines.ActiveRow;
                                                active_row.Activate();
                                                active_row.Selected = true;

                                                if (_current_cell != null)
                                                {
                                                    _current_cell.Activate();
                                                    _current_cell.Selected = true;
                                                    GridFunction.select_next_row(GridLines, null);
                                                }
                                                else if (sales_settings.linedate_field_tab)
                                                {
                                                    active_row.Cells["LeveringsDato"].Activate();
                                                    active_row.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (sales_settings.linetype_field_tab)
                                                {
                                                    active_row.Cells["LinieType"].Activate();
                                                    active_row.Cells["LinieType"].Selected = true;
                                                }
                                                else
                                                {
                                                    active_row.Cells["VareNr"].Activate();
                                                    active_row.Cells["VareNr"].Selected = true;
                                                }
                                            }
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                    }
                                }
                                break;
                            }
                            catch (Exception ex)
                            {
                                // Errors inside F3 are logged with their own label and end the
                                // case, so they never reach the outer catch.
                                Log_files.Error_log_email(
                                    "TryCatch",
                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "SalesOrder.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)",
                                    ex,
                                    ""
                                );
                                break;
                            }
                        case Keys.Tab:
                        case Keys.Return:
                            // Tab or Return with no active row gets the default handling.
                            // Otherwise only the flag is set, and the column-specific navigation
                            // after the switch does the move.
                            if (GridLines.ActiveRow == null)
                                goto default;
                            move_to_next_cell = true;
                            break;
                        case Keys.Down:
                            try
                            {
                                if (GridLines.ActiveRow != null && _current_cell != null)
                                {
                                    // While a drop-down list on the cell is open, Down is left to
                                    // the list so the user can move through its items.
                                    if (GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDownList || GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDownValidate)
                                    {
                                        if (GridLines.ActiveCell.DroppedDown == true)
                                        {
                                            e.Handled = false;
                                            return;
                                        }
                                    }

                                    bool validate_ok = false;
                                    // On the last visible row, Down appends a new line, but only
                                    // when the current line has its key content: a VareNr for
                                    // product and product group lines, or a Betegnelse for text
                                    // lines. If that content is empty the key is swallowed and
                                    // nothing happens.
                                    if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                    {
                                        if (GridLines.ActiveRow != null)
                                        {
                                            // _FakturaLineTypes_now is used as stored and is not
                                            // re-read from the row here. For a line type other
                                            // than product, product group or text, Down on the
                                            // last row neither appends nor swallows the key.
                                            if (_FakturaLineTypes_now == SalesLineTypes.Product || _FakturaLineTypes_now == SalesLineTypes.ProductGroup)
                                            {
                                                if (_line_list[0].VareNr != "")
                                                {
                                                    // A changed row must validate and is then committed
                                                    // with UpdateData before the new line is inserted.
                                                    // An unchanged row counts as valid.
                                                    if (GridLines.ActiveRow.DataChanged)
                                                    {
                                                        validate_ok = validate_cell_if_changed();
                                                        if (validate_ok)
                                                        {
                                                            GridLines.UpdateData();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        validate_ok = true;
                                                    }
                                                    if (validate_ok)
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
                                                    return;
                                                }
                                            }
                                            else if (_FakturaLineTypes_now == SalesLineTypes.Text)
                                            {
                                                if (_line_list[0].Betegnelse != "")
                                                {
                                                    if (GridLines.ActiveRow.DataChanged)
                                                    {
                                                        validate_ok = validate_cell_if_changed();
                                                        if (validate_ok)
                                                        {
                                                            GridLines.UpdateData();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        validate_ok = true;
                                                    }
                                                    if (validate_ok)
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
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // On any other row, Down validates and commits a changed
                                        // row. It then leaves edit mode, moves to the cell below
                                        // and re-enters edit mode, so editing continues in the
                                        // same column. If validation fails, the key is left to the
                                        // grid.
                                        if (GridLines.ActiveRow != null)
                                        {
                                            if (GridLines.ActiveRow.DataChanged)
                                            {
                                                validate_ok = validate_cell_if_changed();
                                                if (validate_ok)
                                                {
                                                    GridLines.UpdateData();
                                                }
                                            }
                                            else
                                            {
                                                validate_ok = true;
                                            }
                                        }

                                        if (validate_ok)
                                        {
                                            GridLines.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                            GridLines.PerformAction(UltraGridAction.BelowCell, false, false);
                                            e.Handled = true;
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        }
                                    }
                                }
                                break;
                            }
                            catch (Exception ex)
                            {
                                // The Down error log adds the snapshot's column key, value, text
                                // and drop-down state to help trace which cell failed.
                                string line_message = "";
                                if (_current_cell != null)
                                {
                                    line_message = "Column.Key: " + _current_cell.Column.Key + Environment.NewLine;
                                    line_message += "Value: " + _current_cell.Value?.ToString() + Environment.NewLine;
                                    line_message += "Text: " + _current_cell.Text + Environment.NewLine;
                                    line_message += "DroppedDown: " + _current_cell.DroppedDown.ToString() + Environment.NewLine;
                                }

                                Log_files.Error_log_email(
                                    "TryCatch",
                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "SalesOrder.cs gridFakLin_KeyDown (#Keys.Down)",
                                    ex,
                                    "_current_cell: " + Environment.NewLine +
                                    line_message
                                );
                                break;
                            }

                        case Keys.Up:
                            // Up works only while the cell's drop-down is closed, so an open list
                            // keeps Up for moving through its items.
                            if (GridLines.ActiveRow != null && _current_cell != null)
                                if (_current_cell.DroppedDown == false)
                                {
                                    bool validate_ok = false;
                                    if (GridLines.ActiveRow.DataChanged)
                                    {
                                        validate_ok = validate_cell_if_changed();
                                        // On the last visible row with a single line in
                                        // _line_list, an unsaved product line with no VareNr is
                                        // removed as a temporary line instead of committed. Other
                                        // product lines and text lines are committed.
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            if (validate_ok && _line_list != null && _line_list.Count() == 1)
                                            {
                                                if (_FakturaLineTypes_now == SalesLineTypes.Product || _FakturaLineTypes_now == SalesLineTypes.ProductGroup)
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
                                        else
                                        {
                                            // On rows other than the last, a changed row is
                                            // committed only if it validates.
                                            if (validate_ok)
                                            {
                                                GridLines.UpdateData();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no changes, a single unsaved line (id 0) gets an
                                        // Escape sent to it before the move up.
                                        validate_ok = true;

                                        if (_line_list.Count == 1)
                                        {
                                            if (_line_list[0].id == 0)
                                            {
                                                GridFunction.send_key(GridLines, Keys.Escape);
                                            }
                                        }
                                    }

                                    if (validate_ok)
                                    {
                                        // Moves to the cell above in the same column and re-enters
                                        // edit mode. This runs only after validation succeeded or
                                        // when the row was unchanged.
                                        GridLines.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                        GridLines.PerformAction(UltraGridAction.AboveCell, false, false);
                                        e.Handled = true;
                                        GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                    }
                                }
                            break;
                        case Keys.Left:
                            // Left shares the Right case's code via goto. The inner switches on
                            // e.KeyCode tell the two apart. With no active row both keys get the
                            // default handling.
                            if (GridLines.ActiveRow != null)
                                goto case Keys.Right;
                            else
                                goto default;
                        case Keys.Right:
                            {
                                if (GridLines.ActiveRow != null)
                                {
                                    if (GridLines.ActiveCell == null)
                                    {
                                        // With a row but no active cell, focus goes to the row's
                                        // LeveringsDato cell.
                                        GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LeveringsDato"], false);
                                    }
                                    else
                                    {
                                        if (GridLines.ActiveCell != null)
                                        {
                                            // The current cell must validate before the caret may
                                            // leave it. If validation fails, the key is released
                                            // to the editor and the caret stays in the cell.
                                            if (validate_cell_if_changed())
                                            {
                                                // In DropDownValidate cells, Left and Right always
                                                // move to the previous or next cell and do not move
                                                // the caret.
                                                if (GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDownValidate)
                                                {
                                                    switch (e.KeyCode)
                                                    {
                                                        case (Keys.Left):
                                                            GridFunction.select_previous_cell_by_tab(GridLines, e);
                                                            break;
                                                        case (Keys.Right):
                                                            GridFunction.select_next_cell_by_tab(GridLines, e);
                                                            break;
                                                        default:
                                                            {
                                                                e.Handled = false;
                                                                return;
                                                            }
                                                    }
                                                }
                                                else
                                                {
                                                    bool do_move = false;
                                                    bool EditMode_textsel = false;
                                                    bool curspos_begin = false;
                                                    bool curspos_end = false;

                                                    // Works out where the caret is, ignoring surrounding
                                                    // spaces. Example: for the text "  ab " StartSpaces
                                                    // is 2 and EndSpaces is 1, so the caret counts as at
                                                    // the start at position 0 or 2, and at the end at
                                                    // position 5 or 4.
                                                    if (GridLines.ActiveCell.IsInEditMode)
                                                    {
                                                        int StartSpaces = (GridLines.ActiveCell.Text.Length - (GridLines.ActiveCell.Text.TrimStart(' ').Length));
                                                        int EndSpaces = (GridLines.ActiveCell.Text.Length - (GridLines.ActiveCell.Text.TrimEnd(' ').Length));

                                                        // EditMode_textsel is true when the whole non-empty
                                                        // text is selected, as it is right after entering a
                                                        // cell.
                                                        if (GridLines.ActiveCell.IsInEditMode && (GridLines.ActiveCell.SelLength == GridLines.ActiveCell.Text.Length) && (!string.IsNullOrEmpty(GridLines.ActiveCell.Text)))
                                                        {
                                                            EditMode_textsel = true;
                                                        }

                                                        if (GridLines.ActiveCell.SelStart == 0 || GridLines.ActiveCell.SelStart == StartSpaces)
                                                        {
                                                            curspos_begin = true;
                                                        }

                                                        // Compares SelStart with the full text length and
                                                        // with the position just before the trailing spaces.
                                                        if (GridLines.ActiveCell.SelStart == GridLines.ActiveCell.Text.Length || GridLines.ActiveCell.SelStart == GridLines.ActiveCell.Text.Length - EndSpaces)
                                                        {
                                                            curspos_end = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A cell that is not in edit mode has no caret, so
                                                        // the arrow always moves to the neighbouring cell.
                                                        do_move = true;
                                                    }

                                                    switch (e.KeyCode)
                                                    {
                                                        case Keys.Left:
                                                            // Left with the whole text selected collapses the
                                                            // selection to the start of the text instead of
                                                            // leaving the cell.
                                                            if (EditMode_textsel)
                                                            {
                                                                GridLines.ActiveCell.SelStart = 0;
                                                                GridLines.ActiveCell.SelLength = 0;
                                                                break;
                                                            }
                                                            else if (curspos_begin | do_move)
                                                            {
                                                                GridFunction.select_previous_cell_by_tab(GridLines, e);
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                // Left in the middle of the text moves the caret one
                                                                // position and marks the key handled, so the editor
                                                                // does not move it a second time.
                                                                GridLines.ActiveCell.SelStart = GridLines.ActiveCell.SelStart - 1;
                                                                e.Handled = true;
                                                                break;
                                                            }

                                                        case Keys.Right:
                                                            if (EditMode_textsel)
                                                            {
                                                                // Right with the whole text selected moves the caret
                                                                // to the end of the text instead of leaving the
                                                                // cell.
                                                                GridLines.ActiveCell.SelStart = GridLines.ActiveCell.Text.Length;
                                                                break;
                                                            }
                                                            else if (curspos_end | do_move)
                                                            {
                                                                // Before leaving the cell on Right, the line types
                                                                // are refreshed. The previous type comes from
                                                                // _line_list's first entry and the current type from
                                                                // the row's LinieType text, so later checks use the
                                                                // type shown on screen.
                                                                _FakturaLineTypes_before = (SalesLineTypes)_line_list[0].LinieType;
                                                                _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                                                                // On a text line, Right at the end of Betegnelse
                                                                // keeps the focus in Betegnelse through
                                                                // active_row_select_cell, because that column holds
                                                                // a text line's content.
                                                                if (_FakturaLineTypes_now == SalesLineTypes.Text && _current_cell.Column.Key.ToLower() == "betegnelse")
                                                                {
                                                                    GridFunction.active_row_select_cell(GridLines, e, "Betegnelse");
                                                                    break;
                                                                }

                                                                GridFunction.select_next_cell_by_tab(GridLines, e);
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                // Right with the caret in the middle of the text is
                                                                // left to the editor, which moves the caret
                                                                // normally.
                                                                e.Handled = false;
                                                                return;
                                                            }
                                                        default:
                                                            e.Handled = false;
                                                            return;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                e.Handled = false;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            e.Handled = false;
                                            return;
                                        }
                                    }

                                }
                                else
                                {
                                    goto default;
                                }
                            }
                            break;
                        case Keys.M:
                            // M (Ctrl+M opens the size calculator) only acts in the price and
                            // quantity columns. With no active cell, the key is ignored.
                            if (_current_cell != null && new string[] { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" }.Any(x => x == _current_cell.Column.Key))
                            {
                                GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
                                GridLines.InitializeRow -= new InitializeRowEventHandler(GridLines_InitializeRow);
                                try
                                {
                                if (e.Control)
                                {
                                    // The dialog opens with focus on the length box. If it is not
                                    // confirmed with OK, the line is left unchanged.
                                    Calc_price_on_size form = new Calc_price_on_size();
                                    form.ActiveControl = form.tbx_length;
                                    if (form.ShowDialog() == DialogResult.OK)
                                    {
                                        // The product's static data is looked up by the row's
                                        // VareNr. Without a match, prices, cost and unit stay 0
                                        // and empty, so the calculated prices become 0.
                                        product_static_list pl = ProductTools.GetStaticProduct(Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value));

                                        // calctype stays -1 if no calculation type was chosen.
                                        // Then neither case below applies, but the line is still
                                        // recalculated and saved.
                                        int calctype = -1;
                                        if (form.rdo_calc_type.Value != null) _ = int.TryParse(Convert.ToString(form.rdo_calc_type.Value), out calctype);

                                        decimal width = 0;
                                        if (form.tbx_width.Value != null) _ = decimal.TryParse(Convert.ToString(form.tbx_width.Value), out width);

                                        decimal length = 0;
                                        if (form.tbx_length.Value != null) _ = decimal.TryParse(Convert.ToString(form.tbx_length.Value), out length);

                                        string col_text = GridLines.ActiveRow.Cells["Betegnelse"].Text;

                                        decimal data_list_perf = 0;
                                        decimal data_list_cost = 0;
                                        decimal data_list_sales = 0;

                                        string vare_enhed = "";

                                        if (pl != null)
                                        {
                                            if (pl.StdKostDiscount.HasValue) _ = decimal.TryParse(Convert.ToString(pl.StdKostDiscount), out data_list_perf);
                                            if (pl.StdKost.HasValue) _ = decimal.TryParse(Convert.ToString(pl.StdKost), out data_list_cost);
                                            if (pl.StdSalg.HasValue) _ = decimal.TryParse(Convert.ToString(pl.StdSalg), out data_list_sales);
                                            if (pl.Enhedsalg != null) vare_enhed = Convert.ToString(pl.Enhedsalg);
                                        }

                                        string t_betegnelse = "";
                                        decimal d_pow = 0;
                                        decimal d_sales = 0;
                                        decimal d_cost = 0;

                                        switch (calctype)
                                        {
                                            // Type 0 prices by perimeter. Example: width 2 and
                                            // length 3 give s = 2*3 + 2*2 = 10, so a sales price
                                            // of 5 becomes Pris 50. The measurements are appended
                                            // to the description, and the results are rounded to 5
                                            // decimals, away from zero.
                                            case 0:
                                                decimal s = (length * 2) + (width * 2);
                                                t_betegnelse = col_text + Environment.NewLine + "Mål:" + width.ToString() + " " + vare_enhed + " x " + length.ToString() + " " + vare_enhed;
                                                d_pow = data_list_perf * s;
                                                d_cost = data_list_cost * s;
                                                d_sales = data_list_sales * s;

                                                GridLines.ActiveRow.Cells["Betegnelse"].Value = t_betegnelse;
                                                GridLines.ActiveRow.Cells["list_price"].Value = Math.Round(d_pow, 5, MidpointRounding.AwayFromZero);
                                                GridLines.ActiveRow.Cells["VareKøbsPris"].Value = Math.Round(d_cost, 5, MidpointRounding.AwayFromZero);
                                                GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(d_sales, 5, MidpointRounding.AwayFromZero);
                                                break;

                                            // Type 1 prices by area. Example: width 2 and length 3
                                            // give m = 6, so a sales price of 5 becomes Pris 30.
                                            // Only the area is appended to the description, and
                                            // the results are written without rounding.
                                            case 1:
                                                decimal m = length * width;
                                                t_betegnelse = col_text + Environment.NewLine + "Mål:" + (width * length).ToString() + " " + vare_enhed;
                                                d_pow = data_list_perf * m;
                                                d_cost = data_list_cost * m;
                                                d_sales = data_list_sales * m;

                                                GridLines.ActiveRow.Cells["Betegnelse"].Value = t_betegnelse;
                                                GridLines.ActiveRow.Cells["list_price"].Value = d_pow;
                                                GridLines.ActiveRow.Cells["VareKøbsPris"].Value = d_cost;
                                                GridLines.ActiveRow.Cells["Pris"].Value = d_sales;
                                                break;
                                        }

                                        // The row's Id selects which line the list converter
                                        // builds, so the totals below are calculated for this line
                                        // only. If Id does not parse, id is 0.
                                        int id = -1;
                                        _ = int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Id"].Value), out id);

                                        List<sales_line_class.sales_line_data> _sales_line_list;
                                        _sales_line_list = null;
                                        _sales_line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], id);

                                        if (_sales_line_list != null && _sales_line_list.Count > 0)
                                        {
                                            // Recalculates the line total, then excise using the
                                            // order head, then VAT, in that order on the same list
                                            // entry. The VAT step then works with the updated
                                            // total.
                                            order_calculate.calc_sales_line_total(_sales_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _sales_line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_sales_line_list[0], true);


                                            // The table index comes from the binding source's
                                            // current row. Only when the converter reports success
                                            // is that row written back to the database by id.
                                            DataRow drw = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(drw);
                                            bool ok2update = list_converter.update_datatable_from_sales_line_list(_sales_line_list, _ds_lines, _line_table_name, _row_index);
                                            if (ok2update)
                                            {
                                                using (db_conn context = new db_conn(this.Name))
                                                {
                                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", context.cn);
                                                }
                                            }
                                        }
                                    }
                                    // The dialog is disposed only on the Ctrl path, because a form
                                    // is created only there.
                                    form.Dispose();
                                }
                                }
                                finally
                                {
                                GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                                GridLines.InitializeRow += new InitializeRowEventHandler(GridLines_InitializeRow);
                                }
                            }
                            break;
                        default:
                            if (_current_cell != null)
                            {
                                // Ctrl+Shift, seen as KeyCode ShiftKey while Control is held,
                                // opens the calculator in the price and quantity columns. The
                                // starting value comes from the cell's text, falling back to its
                                // stored value when the text parses to 0.
                                if (e.Control && e.KeyCode == Keys.ShiftKey)
                                {
                                    if (new string[] { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" }.Any(x => x == _current_cell.Column.Key))
                                    {
                                        decimal val = 0.00M;
                                        _ = decimal.TryParse(_current_cell.Text, out val);
                                        if (val == 0)
                                        {
                                            _ = decimal.TryParse(_current_cell.Value.ToString(), out val);
                                        }

                                        decimal result = 0.00M;
                                        Landaro_calculator calculator = new Landaro_calculator();

                                        // The calculator is filled in only for a non-zero start
                                        // value, formatted with the application's decimals format.
                                        // Otherwise it opens empty.
                                        if (val != 0)
                                        {
                                            calculator.ultraCalculator1.ParseString(val.ToString(GlobalVar.use_decimals_format));
                                        }

                                        calculator.ShowDialog();
                                        if (calculator.DialogResult == DialogResult.OK)
                                        {
                                            // The calculator's display value is parsed back with
                                            // the same decimals format and written to the cell
                                            // only when the dialog returns OK.
                                            _ = decimal.TryParse(calculator.ultraCalculator1.DisplayValue.ToString(GlobalVar.use_decimals_format), out result);
                                            _current_cell.Value = result;
                                        }
                                        calculator.Dispose();
                                    }
                                }
                                else if (e.Control && e.KeyCode == Keys.J)
                                {
                                    // Ctrl+J in VareNr opens the product in the product catalogue.
                                    // The row must be saved and unchanged, its line type text must
                                    // be "Vare", the first line must have an id above 0, the
                                    // product number must not be empty and the static product data
                                    // must be loaded.
                                    if (_current_cell.Column.Key == "VareNr")
                                    {
                                        if (GridLines.ActiveRow.DataChanged == false)
                                        {
                                            if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                                            {
                                                if (_line_list != null && _line_list[0].id > 0)
                                                {
                                                    string v_no = _current_cell.Value.ToString();
                                                    if (v_no != "" && ProductTools.is_static_product_loaeded())
                                                    {
                                                        JumpToForm.ProductCatalogue(0, active_status.Active, v_no, true);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                _ = LandaroMessageBox.Show("Kun linjetype vare, kan springe til produktkartoteket!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                        else
                                        {
                                            _ = LandaroMessageBox.Show("Linje skal være gemt, før man kan springe til produktkartoteket!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }
                                else if (_current_cell.Column.Key == "VareNr" && sales_settings.sales_product_lines_auto_complete && !TabEnterReturn_pressed)
                                {
                                    Product_assistant.TextChanged();
                                }
                            }
                            break;
                    }
                    // Navigation for Tab and Return runs here, after the switch. With Shift held
                    // nothing is done here, so Shift+Tab is left to the grid.
                    if (move_to_next_cell && e.Shift == false)
                    {
                        if (_current_cell != null)
                        {
                            switch (_current_cell.Column.Key.ToLower())
                            {
                                case "varenr":
                                    // A changed VareNr must validate first. Product and product
                                    // group lines then move to the next cell on Return. Text and
                                    // untyped lines jump to Betegnelse, because they have no
                                    // product fields to fill.
                                    if (_current_cell.DataChanged)
                                    {
                                        if (validate_cell_if_changed())
                                        {
                                            _FakturaLineTypes_before = (SalesLineTypes)_line_list[0].LinieType;
                                            _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                                            if (_FakturaLineTypes_now == SalesLineTypes.Product || _FakturaLineTypes_now == SalesLineTypes.ProductGroup)
                                            {
                                                // On Tab no explicit move is made, so the grid's own
                                                // Tab handling moves the focus.
                                                if (e.KeyCode != Keys.Tab)
                                                {
                                                    GridFunction.select_next_cell_by_tab(GridLines, e);
                                                }
                                            }
                                            else if (_FakturaLineTypes_now == SalesLineTypes.Text || _FakturaLineTypes_now == SalesLineTypes.None)
                                            {
                                                GridFunction.active_row_select_cell(GridLines, e, "Betegnelse");
                                            }
                                        }
                                        else
                                        {
                                            // If validation fails, Tab is marked handled so the
                                            // focus stays on the cell that needs correcting.
                                            if (e.KeyCode == Keys.Tab)
                                            {
                                                e.Handled = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (_current_cell.DataChanged == false)
                                        {
                                            // An unchanged VareNr is checked with
                                            // validate_cell_if_changed(false), and the stored
                                            // _FakturaLineTypes_now is used without re-reading the
                                            // row. Untyped lines are not sent to Betegnelse on
                                            // this path.
                                            if (validate_cell_if_changed(false))
                                            {
                                                if (_FakturaLineTypes_now == SalesLineTypes.Product || _FakturaLineTypes_now == SalesLineTypes.ProductGroup)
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
                                case "leveringsdato":
                                    // LeveringsDato acts only when the date was changed, and moves
                                    // on only if it validates. An unchanged date gets no explicit
                                    // move here.
                                    if (_current_cell.DataChanged)
                                    {
                                        if (validate_cell_if_changed(false))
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
                                    break;
                                case "linietype":
                                    if (_current_cell.DataChanged)
                                    {
                                        // A changed LinieType refreshes both line types. Product
                                        // and product group lines continue to the next cell.
                                        if (validate_cell_if_changed())
                                        {
                                            _FakturaLineTypes_before = (SalesLineTypes)_line_list[0].LinieType;
                                            _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                                            if (_FakturaLineTypes_now == SalesLineTypes.Product || _FakturaLineTypes_now == SalesLineTypes.ProductGroup)
                                            {
                                                if (e.KeyCode != Keys.Tab)
                                                {
                                                    GridFunction.select_next_cell_by_tab(GridLines, e);
                                                }
                                            }
                                            else if (_FakturaLineTypes_now == SalesLineTypes.Text || _FakturaLineTypes_now == SalesLineTypes.None)
                                            {
                                                // Switching a line to text or untyped clears VareNr
                                                // and Betegnelse before focus moves to Betegnelse,
                                                // so no product data from the old type remains.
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
                                        if (_current_cell.DataChanged == false)
                                        {
                                            if (validate_cell_if_changed())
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
                                case "tax_code":
                                    // For tax_code, when the setting makes it a tab stop and it is
                                    // not the last line column, focus moves on. Otherwise F3 is
                                    // sent, which commits the line and goes to the next row or a
                                    // new line.
                                    if (sales_settings.line_column_tax_code_tab && _current_cell.Column.Key.ToLower() != last_line_col.ToLower())
                                    {
                                        GridFunction.select_next_cell_by_tab(GridLines, e);
                                    }
                                    else
                                    {
                                        GridFunction.send_key(GridLines, Keys.F3);
                                    }
                                    break;
                                case "betegnelse":
                                    // Betegnelse sends F3 when it is the last line column or the
                                    // line is a text line. A text line is complete once its
                                    // description is entered.
                                    if (_current_cell.Column.Key.ToLower() == last_line_col.ToLower() || _FakturaLineTypes_now == SalesLineTypes.Text)
                                    {
                                        GridFunction.send_key(GridLines, Keys.F3);
                                    }
                                    else
                                    {
                                        GridFunction.select_next_cell_by_tab(GridLines, e);
                                    }
                                    break;
                                default:
                                    // In any other column, F3 is sent only in the last line column
                                    // of the last visible row, which appends a new line. Elsewhere
                                    // Return moves to the next cell, and Tab is left to the grid.
                                    if (_current_cell.Column.Key.ToLower() == last_line_col.ToLower() && GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                    {
                                        GridFunction.send_key(GridLines, Keys.F3);
                                    }
                                    else
                                    {
                                        if (e.KeyCode != Keys.Tab)
                                        {
                                            GridFunction.select_next_cell_by_tab(GridLines, e);
                                        }
                                    }

                                    break;
                            }
                        }
                        else
                        {
                            // With no cell snapshot, the active row is re-activated and the entry
                            // column chosen by the settings is opened in edit mode.
                            if (GridLines.ActiveRow != null)
                            {
                                GridLines.ActiveRow.Activate();
                                GridLines.ActiveRow.Selected = true;
                                if (sales_settings.linedate_field_tab)
                                {
                                    GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                    GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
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
                                GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The log entry holds the key code and, through null-conditional access, the
                // snapshot's text and column key. Logging works even when no cell was active.
                Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "SalesOrder.cs GridLines_KeyDown(#FULL)",
                    ex,
                    "e.KeyCode: " + e.KeyCode + Environment.NewLine +
                    "_current cell value / column name: " + _current_cell?.Text + " / " + _current_cell?.Column.Key
                );
            }
        }
        #endregion
    }
}
