/*
 * Turns key presses in the sales-order line grid into line editing, navigation, insertion,
 * deletion, look-ups and price recalculation, branching once on the pressed key. Every branch uses
 * shared form state: _current_cell, taken from the active cell on entry; the current line in
 * _line_list[0]; the order head in _head_list[0]; and the line data set _ds_lines, bound to the
 * grid through _bs_lines under _line_table_name. Several branches detach grid handlers while they
 * write cells and attach them again afterwards. Some branches queue further keys with SendKeys,
 * which are processed after the handler returns. Any exception not caught inside a branch is
 * logged together with the key and the cell.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Font = System.Drawing.Font;

using ToolLib;
using ToolLib.Enums;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinListView;
using Infragistics.Documents.Word;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;

using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Shared_forms;
using Landaro.Utilities.Enities;
using Landaro.DAL;

using DataTable = System.Data.DataTable;
using CheckBox = System.Windows.Forms.CheckBox;
using Font_new = System.Drawing.Font;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form
    {

        /// <summary>
        /// KeyDown handler of GridLines. It works only while rbNotDetailInvoice is unchecked; when
        /// it is checked the handler does nothing and every key goes to the grid. A branch sets
        /// e.Handled or e.SuppressKeyPress to keep the grid or the cell editor from acting on the
        /// key as well. Branches that want the grid's own behaviour, such as a dropped-down list or
        /// plain text editing, leave e.Handled false or set it back to false.
        /// </summary>
        private void GridLines_KeyDown(object sender, KeyEventArgs e)
        {
            // Never reassigned, so a test such as e.Control == see_through is the same as testing
            // e.Control or e.Shift on its own.
            bool see_through = true;

            try
            {
                bool rbNotDetailInvoice_Checked = false;
                // Checked is already a bool, and its text form ("True" or "False") parses back to
                // the same value, so rbNotDetailInvoice_Checked simply copies the radio button's
                // state.
                Boolean.TryParse(rbNotDetailInvoice.Checked.ToString(), out rbNotDetailInvoice_Checked);

                if (!rbNotDetailInvoice_Checked)
                {
                    // _current_cell is a field that every branch reads, and the outer catch logs
                    // it too. It is cleared first so that, when the grid has no active cell, it
                    // stays null and does not keep the cell from an earlier key press.
                    _current_cell = null;
                    if (this.GridLines.ActiveCell != null)
                        _current_cell = GridLines.ActiveCell;

                    // Each case handles one key. Keys without a case go to the default branch, and
                    // so do Tab, Enter, Left and Right when no row is active.
                    switch (e.KeyCode)
                    {
                        case Keys.Escape:
                            // Escape does work only when the active row holds uncommitted changes.
                            // On an unchanged row the key is left to the grid.
                            if (this.GridLines.ActiveRow != null)
                            {
                                if (this.GridLines.ActiveRow.DataChanged)
                                {
                                        // AfterCellUpdate is detached so that removing the
                                        // temporary line and activating cells again does not run
                                        // GridLines_AfterCellUpdate. It is attached again at the
                                        // end of this block, after the focus has been restored.
                                        this.GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
                                        RemoveTmpLine();
                                        // When removing the line has left the grid empty, a new
                                        // line is inserted and put in edit mode, and an Enter key
                                        // is queued. SendKeys.Send only queues the keystroke, so
                                        // it is processed after this handler returns.
                                        if (GridLines.Rows.Count == 0)
                                        {
                                            InsertNewLine();
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                            System.Windows.Forms.SendKeys.Send("{ENTER}");
                                        }
                                        else if (GridLines.Rows.Count > 0)
                                        {
                                            // If the grid still has an active row, focus goes back
                                            // to the column the user was in. That column is found
                                            // by the key stored in _current_cell before
                                            // RemoveTmpLine ran.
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
                                                // With no active row, the row is recovered from the
                                                // binding source. The current DataRowView's row is
                                                // looked up in the line table, and that table index
                                                // is then used as the grid row index, so this relies
                                                // on grid row i showing table row i.
                                                DataRow cc = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(cc);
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
                                        GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                                }
                            }

                            break;

                        // Ctrl+N on the Betegnelse or note cell opens the long-text dialog for
                        // that column. In any other column, or without a current cell and an
                        // active row, the key is left alone.
                        case Keys.N:
                            if (e.Control == see_through)
                            {
                                if (_current_cell != null &&
                                    this.GridLines.ActiveRow != null &&
                                    this.GridLines.ActiveCell != null)
                                {
                                    if (_current_cell.Column.Key.ToLower() == "betegnelse"
                                        || _current_cell.Column.Key.ToLower() == "note")
                                    {
                                        bool lng_txt_ndret_ctrl = false;
                                        // Suppressing the key press keeps the N character from
                                        // being typed into the cell behind the dialog.
                                        e.SuppressKeyPress = true;
                                        DialogResult ltfa1_dlgresult = DialogResult.None;
                                        // longtext_dialog_popup returns the edited text and
                                        // reports how the dialog closed through ltfa1_dlgresult.
                                        // That result decides where the focus moves below.
                                        string lng_txt_Langtext1 = longtext_dialog_popup(_current_cell.Column.Key, ref ltfa1_dlgresult);

                                        if (_current_cell.Column.Key.ToLower() == "betegnelse")
                                        {
                                            // The cell is written only when the returned text
                                            // differs from the value that _line_list[0] holds for
                                            // the same column, so an unchanged text leaves the
                                            // cell alone.
                                            if (lng_txt_Langtext1 != _line_list[0].Betegnelse)
                                            {
                                                GridLines.ActiveRow.Cells["Betegnelse"].Value = lng_txt_Langtext1;
                                                lng_txt_ndret_ctrl = true;
                                            }
                                        }
                                        else if (_current_cell.Column.Key.ToLower() == "note")
                                        {
                                            if (lng_txt_Langtext1 != _line_list[0].note)
                                            {
                                                GridLines.ActiveRow.Cells["note"].Value = lng_txt_Langtext1;
                                                lng_txt_ndret_ctrl = true;
                                            }
                                        }

                                        // Cancel on a line that has never been saved (id 0) sets
                                        // its LinieType to 1 and moves focus to that cell. A saved
                                        // line keeps its type, and the focus stays where it is.
                                        if (ltfa1_dlgresult == DialogResult.Cancel)
                                        {
                                            if (_line_list[0].id == 0)
                                            {
                                                GridLines.ActiveRow.Cells["LinieType"].Value = 1; //LinieType 1 = vare
                                                GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LinieType"], false); // select cell LinieType
                                            }
                                        }
                                        else if (ltfa1_dlgresult == DialogResult.OK)
                                        {
                                            // After OK, Vare and Text lines go on to the next
                                            // cell. Konto lines go to the same column of the next
                                            // row, and that row is created first when the active
                                            // row is the last visible one.
                                            if (_FakturaLineTypes_now == FakturaLineTypes.Vare
                                                || _FakturaLineTypes_now == FakturaLineTypes.Text)
                                            {

                                                GridFunction.select_next_cell_by_tab(GridLines, e, false);  
                                            }
                                            else if (_FakturaLineTypes_now == FakturaLineTypes.Konto)
                                            {
                                                // The last-row test used throughout the handler:
                                                // VisibleIndex counts from zero, so with 5 visible
                                                // rows the active row is the last one when its
                                                // VisibleIndex is 4.
                                                if (GridLines.DisplayLayout.ActiveRow.VisibleIndex
                                                     == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                                {
                                                    // UpdateData commits the edited row to the data
                                                    // source before InsertNewLine adds the row below, so
                                                    // the text just written is already stored when the
                                                    // new row appears.
                                                    GridLines.UpdateData();
                                                    InsertNewLine();
                                                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                }

                                                // Moves to the next row and then selects the column
                                                // the dialog was opened from there, passing the
                                                // column key in lower case.
                                                GridFunction.select_next_row(GridLines, e);
                                                GridFunction.active_row_select_cell(GridLines, e, _current_cell.Column.Key.ToLower());
                                            }
                                        }
                                    }
                                }
                            }

                            break;

                        // Ctrl+F on Betegnelse or note loads the stored fixed texts, lets the user
                        // pick one and appends it to the line text.
                        case Keys.F:
                            if (e.Control == see_through)
                            {
                                if (_current_cell != null &&
                                   this.GridLines.ActiveRow != null &&
                                   this.GridLines.ActiveCell != null)
                                {
                                    if (_current_cell.Column.Key.ToLower() == "betegnelse" 
                                        || _current_cell.Column.Key.ToLower() == "note")
                                    {
                                        e.SuppressKeyPress = true;

                                        // The database connection stays open for the whole block,
                                        // including the time the search dialog is shown, and is
                                        // disposed when the using block ends.
                                        using (db_conn db = new db_conn(this.Name))
                                        {
                                            // The small wait form is shown only while the fixed
                                            // texts load. It is closed and disposed before the
                                            // search dialog opens.
                                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                                            _runWaitForm.Show();
                                            _runWaitForm.Apptext(ProductName,
                                                            "Version: " + ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                                                            100);
                                            _runWaitForm.settext1("Indlæser.. [ Faste tekster ]..", 500);

                                            // Loads the fixed-text table through the open
                                            // connection's data adapter; this table is what the
                                            // search dialog lists.
                                            DataTable fixed_text_list = db_text_archiv_func.Get_form_fixed_texts(2, db.da);

                                            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                                            _runWaitForm.CloseWaitForm(200);
                                            _runWaitForm.Dispose();

                                            DialogResult dlgresult = DialogResult.None;
                                            // search_of_fixed_text starts with an empty search
                                            // string, returns the chosen text and reports how the
                                            // dialog closed through dlgresult.
                                            string fixedtext_value = F5_search.search_of_fixed_text(fixed_text_list, "", ref dlgresult, "Text");

                                            if (dlgresult == DialogResult.OK)
                                            {
                                                // The row changes only on OK with a non-empty
                                                // choice. The text always goes into the Betegnelse
                                                // column, whichever of the two columns the key was
                                                // pressed in.
                                                if (fixedtext_value != "")
                                                {
                                                    GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                                                    // The choice is added on a new line after the
                                                    // current text. With an empty cell, concatenation
                                                    // turns null or DBNull into an empty string, so the
                                                    // result is a line break followed by the chosen
                                                    // text.
                                                    GridLines.ActiveRow.Cells["Betegnelse"].Value = GridLines.ActiveRow.Cells["Betegnelse"].Value + "\r\n" + fixedtext_value;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;

                        // Shift+F2 inserts a new line directly below the active saved line and
                        // renumbers the lines after it. It writes both the insert and the
                        // renumbering to the database, then reloads the grid from the database.
                        case Keys.F2: //(shift + F2) sales_lines must have been saved!
                            if (e.Shift == see_through)
                            {
                                if (_line_list != null)
                                {
                                    // A line can only get a new line under it once it has been
                                    // saved (id above 0). For an unsaved line the key does nothing
                                    // here, and a null _line_list is also skipped.
                                    if (_line_list[0].id > 0) // sales_lines must have been saved!
                                    {
                                        // On the last visible row the handler returns at once, so
                                        // this key never inserts a line below the last line.
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex
                                             == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)                                            
                                        {
                                            return; 
                                        }

                                            using (db_conn db = new db_conn(this.Name))
                                            {
                                                // The head's delivery date is the fallback for the
                                                // new line's date. When the head is missing or has
                                                // no date, the fixed year-2000 value is used, and
                                                // the date rules below treat that year as no date
                                                // and replace it.
                                                DateTime leveringsdato = new DateTime(2000, 1, 1);
                                                if (_head_list != null)
                                                    leveringsdato = _head_list[0].LeveringsDato != null ? (DateTime)_head_list[0].LeveringsDato : new DateTime(2000, 1, 1);

                                                _line_list_insert_in_list = new List<sales_line_class.sales_line_data>();
                                                // insert new line
                                                sales_line_class.sales_line_data itm = new sales_line_class.sales_line_data();
                                                // Both numbers start at the active line's LinieNr.
                                                // line_number_active stays fixed as the split point.
                                                // line_number_new is increased once for the inserted
                                                // line and once for every line after it.
                                                short line_number_active = _line_list[0].LinieNr;// LinieNr
                                                short line_number_new = _line_list[0].LinieNr;// LinieNr
                                                var temp_line_list = new List<sales_line_class.sales_line_data>();
                                                temp_line_list = null;
                                                // temp_line_list holds one entry per row of the line
                                                // table. The loop index x addresses both this list
                                                // and _ds_lines.Tables[_line_table_name].Rows, so
                                                // the two must be in the same order.
                                                temp_line_list = Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
 
                                                // _activate_this_row stays 0 if the active number is
                                                // never met in the loop. The search after the reload
                                                // then matches only a row numbered 0; if there is
                                                // none, the last row is activated instead.
                                                int _activate_this_row = 0;

                                                // Collects every line in its final order, including
                                                // the inserted one. At the end the list is shown in
                                                // samle_items.
                                                _line_list_insert_in_list = new List<sales_line_class.sales_line_data>();
                                                if (temp_line_list != null
                                                    && _head_list != null)
                                                {
                                                    // Grid events are switched off while rows are added
                                                    // and renumbered, so grid handlers do not run on
                                                    // these half-finished states. After the loop they
                                                    // are switched on whenever they are off, whatever
                                                    // their state was before.
                                                    var eventManager = GridLines.EventManager;
                                                    if (eventManager.AllEventsEnabled)
                                                        eventManager.AllEventsEnabled = false;

                                                    for (int x = 0; x <= temp_line_list.Count() - 1; x++)
                                                    {
                                                        // Lines numbered below the active one keep their
                                                        // number and are only copied into the result list.
                                                        if (temp_line_list[x].LinieNr < line_number_active)
                                                        {
                                                            _line_list_insert_in_list.Add(temp_line_list[x]);
                                                            continue;
                                                        }

                                                        else if (temp_line_list[x].LinieNr == line_number_active)
                                                        {
                                                            // The active line itself is kept unchanged, and the
                                                            // new line takes the number right after it.
                                                            _line_list_insert_in_list.Add(temp_line_list[x]);
                                                            // new_line
                                                            itm = new sales_line_class.sales_line_data();
                                                            // new_product_to_list fills itm first. It then gets
                                                            // the fields that tie it to this order: the company,
                                                            // document type and document number from the head,
                                                            // line type 1, the head id and Dim, quantity 1, and
                                                            // creation and change stamps for the current user.
                                                            bool new_suc = this.new_product_to_list(itm);
                                                            line_number_new++;
                                                            itm.LinieNr = line_number_new;
                                                            itm.Company = GlobalVar.ActiveId;
                                                            itm.BilagsType = 4;
                                                            itm.BilagsNr = _head_list[0].BilagsNr;
                                                            itm.LinieType = 1;
                                                            itm.came_from = "";
                                                            itm.c_date = DateTime.Now;
                                                            itm.c_by = GlobalVar._CurrentUserId;
                                                            itm.m_date = DateTime.Now;
                                                            itm.m_by = GlobalVar._CurrentUserId;
                                                            itm.FakHvd_id = _head_list[0].id;
                                                            itm.TransaktionsArt = "F"; //TransaktionsArt F faktura
                                                            itm.Dim = _head_list[0].Dim;
                                                            itm.Antal = (decimal)1.00;

                                                            DataRow sales_line_rw;
                                                            // The table row gets the same order fields as itm.
                                                            // InitNewRecord runs first, so the explicit values
                                                            // below overwrite whatever it sets. Unlike itm, the
                                                            // row also gets LevAntal 1.
                                                            sales_line_rw = _ds_lines.Tables[_line_table_name].NewRow();
                                                            NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], sales_line_rw);

                                                            sales_line_rw["Company"] = GlobalVar.ActiveId;
                                                            sales_line_rw["BilagsType"] = 4;
                                                            sales_line_rw["BilagsNr"] = _head_list[0].BilagsNr;
                                                            sales_line_rw["LinieNr"] = line_number_new;
                                                            sales_line_rw["LinieType"] = 1;
                                                            sales_line_rw["Antal"] = (decimal)1.00;
                                                            sales_line_rw["LevAntal"] = (decimal)1.00;
                                                            sales_line_rw["came_from"] = "";
                                                            sales_line_rw["c_date"] = DateTime.Now;
                                                            sales_line_rw["c_by"] = GlobalVar._CurrentUserId;
                                                            sales_line_rw["m_date"] = DateTime.Now;
                                                            sales_line_rw["m_by"] = GlobalVar._CurrentUserId;
                                                            sales_line_rw["FakHvd_id"] = _head_list[0].id;
                                                            sales_line_rw["TransaktionsArt"] = "F"; //TransaktionsArt F faktura

                                                            // Delivery date rules for the new line. With
                                                            // set_new_line_date_from_line_over on, the active
                                                            // line's date is used when it is a real date.
                                                            // Otherwise, with set_new_line_date_from_head on,
                                                            // the head's date is used unless it is the year-2000
                                                            // value. In every remaining case the date is today.
                                                            if (_ds_lines.Tables[_line_table_name].Rows.Count < 1)
                                                            {
                                                                // With an empty line table there is no line above to
                                                                // copy from, so only the head rule and today's date
                                                                // are considered.
                                                                if (Parameters.workorder_settings.set_new_line_date_from_head)
                                                                    sales_line_rw["LeveringsDato"] = (leveringsdato.Year == 2000 ? DateTime.Now.Date : leveringsdato);
                                                                else
                                                                    sales_line_rw["LeveringsDato"] = DateTime.Now.Date;
                                                            }
                                                            else
                                                            {
                                                                DateTime LeveringsDatoLineTemp = new DateTime(2000, 1, 1);
                                                                // The date is taken from the active line, the line the
                                                                // new line is inserted under. If parsing fails, the
                                                                // date falls back to year 2000, which counts as unset
                                                                // because only year 2000 is tested below.
                                                                if (!DateTime.TryParse(_ds_lines.Tables[_line_table_name].Rows[x]["LeveringsDato"].ToString(), out LeveringsDatoLineTemp))
                                                                    LeveringsDatoLineTemp = new DateTime(2000, 1, 1);

                                                                // Only the date part of the active line's date is
                                                                // used, so a time of day stored with it is dropped.
                                                                if (Parameters.workorder_settings.set_new_line_date_from_line_over)
                                                                {
                                                                    if (LeveringsDatoLineTemp.Year != 2000)
                                                                        sales_line_rw["LeveringsDato"] = LeveringsDatoLineTemp.Date;
                                                                    else
                                                                    {
                                                                        if (Parameters.workorder_settings.set_new_line_date_from_head)
                                                                            sales_line_rw["LeveringsDato"] = (leveringsdato.Year == 2000 ? DateTime.Now.Date : leveringsdato);
                                                                        else
                                                                            sales_line_rw["LeveringsDato"] = DateTime.Now.Date;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (Parameters.workorder_settings.set_new_line_date_from_head)
                                                                        sales_line_rw["LeveringsDato"] = (leveringsdato.Year == 2000 ? DateTime.Now.Date : leveringsdato);
                                                                    else
                                                                        sales_line_rw["LeveringsDato"] = DateTime.Now.Date;
                                                                }
                                                            }

                                                            // itm is copied onto the row below, so it carries the date chosen.
                                                            itm.LeveringsDato = (DateTime)sales_line_rw["LeveringsDato"];
                                                            // The row is added, and its index is taken before
                                                            // AcceptChanges marks every row of the data set as
                                                            // unchanged.
                                                            _ds_lines.Tables[_line_table_name].Rows.Add(sales_line_rw);
                                                            // select line recently inserted
                                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(sales_line_rw);
                                                            _ds_lines.AcceptChanges();

                                                            // Copies itm onto the added row at _row_index. Then
                                                            // identification_id and line_action are set to 0 on
                                                            // that row and the data set is accepted again, so
                                                            // the row is complete and unchanged before it is
                                                            // written.
                                                            Landaro.Utilities.list_converter.set_datatable_from_sales_line_list<sales_line_class.sales_line_data>(itm, _ds_lines, _line_table_name, _row_index);

                                                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = 0;
                                                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                                                            _ds_lines.AcceptChanges();

                                                            // save transaction event
                                                            int Id = DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, db.cn);
                                                            // DoInsert_WOC writes the row at _row_index through
                                                            // the open connection, and its return value becomes
                                                            // itm.id below. The new line's number is kept so its
                                                            // row can be found and activated after the grid is
                                                            // reloaded.
                                                            _activate_this_row = line_number_new;

                                                            // new line

                                                            itm.id = Id;
                                                            // The inserted line follows the active line in the
                                                            // result list, matching the new numbering.
                                                            _line_list_insert_in_list.Add(itm);
                                                        }
                                                        else if (temp_line_list[x].LinieNr > line_number_active)
                                                        {
                                                            // update line_number only!
                                                            line_number_new++;
                                                            // A later line is renumbered both in the list and in
                                                            // table row x. The table is accepted before
                                                            // DoUpdate_WOC writes row x to the database, matched
                                                            // by its id column.
                                                            temp_line_list[x].LinieNr = line_number_new;
                                                            _line_list_insert_in_list.Add(temp_line_list[x]);

                                                            _ds_lines.Tables[_line_table_name].Rows[x]["LinieNr"] = line_number_new;
                                                            _ds_lines.Tables[_line_table_name].AcceptChanges();
  
                                                            int Id = DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name],
                                                                                                                 x, 1, true, "id", db.cn);   
                                                            continue;
                                                        }
                                                    }//for (int x = 0; x <= temp_line_list.Count() - 1; x++)

                                                    if (!eventManager.AllEventsEnabled)
                                                        eventManager.AllEventsEnabled = true;

                                                    // After the loop the grid is rebuilt from the
                                                    // database. A new binding source and data set
                                                    // replace the old ones, the grid is unbound and this
                                                    // head's lines are loaded again, so the grid shows
                                                    // the stored numbering rather than the in-memory
                                                    // edits.
                                                    _bs_lines = new BindingSource();
                                                    _ds_lines = new DataSet();

                                                    GridLines.DataSource = null;
                                                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, db.da);

                                                    // A head with id 0 keeps the loaded table's columns
                                                    // but drops all of its rows.
                                                    if (_head_list[0].id == 0)
                                                    {
                                                        _dt_lines.Rows.Clear();
                                                    }
                                                    _ds_lines.Tables.Add(_dt_lines);
                                                    _ds_lines.AcceptChanges();

                                                    // Binding goes through DataMember, so the loaded
                                                    // table's TableName must equal _line_table_name for
                                                    // the grid to show the lines.
                                                    _bs_lines.DataSource = _ds_lines;
                                                    _bs_lines.DataMember = _line_table_name;
                                                    GridLines.SetDataBinding(_bs_lines, "");


                                                    // The inserted line is found by comparing the text
                                                    // of each LinieNr cell with the stored number. A
                                                    // short LinieNr of 3 and the int 3 both give "3", so
                                                    // the cell's numeric type does not matter.
                                                    var row_activate_new = this.GridLines.Rows.FirstOrDefault(
                                                                   r => r.Cells["LinieNr"].Value.ToString()
                                                                                    == _activate_this_row.ToString());

                                                    // When the line is found and not filtered out, it is
                                                    // activated, selected and scrolled to the middle.
                                                    // Focus then goes to the column chosen by the
                                                    // settings: LeveringsDato when linedate_field_tab is
                                                    // on, otherwise LinieType when linetype_field_tab is
                                                    // on, otherwise VareNr. A row that is found but
                                                    // filtered out takes neither path, so nothing is
                                                    // activated.
                                                    if (row_activate_new != null)
                                                    {
                                                        if (row_activate_new.IsFilteredOut == false)
                                                        {
                                                            GridLines.Rows[row_activate_new.Index].Activate();
                                                            GridLines.ActiveRow.Selected = true;
                                                            ScrollRowToMiddle(GridLines.ActiveRow);

                                                            if (sales_settings.linedate_field_tab) //ordre linje kolonne går til selv tabber til
                                                            {
                                                                //tab til LeveringsDato kolonne
                                                                GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                                GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                            }
                                                            else if (sales_settings.linetype_field_tab)
                                                            {
                                                                //tab til LinieType kolonne
                                                                GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                                GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                            }
                                                            else
                                                            {
                                                                //tab til vare kolonne
                                                                GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                                GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                            }

                                                        }//if (row_activate.IsFilteredOut == false)
                                                    }//if (row_activate != null)
                                                    else
                                                    {   
                                                        // row is filtered out so Activates at last row
                                                        if (_ds_lines.Tables[_line_table_name].Rows.Count > 0)
                                                        {
                                                            // This branch runs when no row has the stored
                                                            // number. The index of the last table row is used as
                                                            // the grid row index, and the same column choice as
                                                            // above applies, without scrolling.
                                                            GridLines.Rows[_ds_lines.Tables[_line_table_name].Rows.Count - 1].Activate();
                                                            if (sales_settings.linedate_field_tab) //ordre linje kolonne går til selv tabber til
                                                            {
                                                                //tab til LeveringsDato kolonne
                                                                GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                                GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                            }
                                                            else if (sales_settings.linetype_field_tab)
                                                            {
                                                                //tab til LinieType kolonne
                                                                GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                                GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                            }
                                                            else
                                                            {
                                                                //tab til vare kolonne
                                                                GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                                GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                            }
                                                        }
                                                    }

                                                }//if (temp_line_list != null && _head_list != null)

                                                //Show sammenligknings grid
                                                if (_help_grids_visible)
                                                    samle_items.Visible = true;
                                                else
                                                    samle_items.Visible = false;

                                                // samle_items is unbound first and then bound to the
                                                // result list, so it shows the new list. This also
                                                // runs when the loop was skipped, and then the grid
                                                // shows an empty list.
                                                samle_items.DataSource = null;
                                                samle_items.DataSource = _line_list_insert_in_list;

                                            } // using (db_conn db = new db_conn(this.Name))
                                        } // if (_line_list[0].id > 0)
                                } //if (_line_list != null)
                            }//if (e.Shift == see_through)
                            break;

                        // F5 opens the value list of the active cell for VareNr, Betegnelse,
                        // Lokation, LinieType and Dim. Column keys are compared case-sensitively
                        // here, unlike the lower-cased tests elsewhere.
                        case Keys.F5:

                            // Without a current cell and an active row, the change warning is
                            // shown instead. With both present, the key is marked handled in every
                            // column, so F5 in the other columns does nothing.
                            if ((_current_cell != null) && (GridLines.ActiveRow != null))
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
                                MessageBoxLandaro.Show("Ændrings advarsel!",
                                    "Linjer sendt til faktura," + "\n" + "kan ikke ændres!",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                            break;

                        // Only Ctrl+Delete deletes a line. The key is marked handled before the
                        // modifier test, so a plain Delete, or Delete with other modifiers, does
                        // no further work here and is reported as handled.
                        case Keys.Delete:

                            e.Handled = true;

                            // Modifiers must be exactly Control, so Ctrl+Shift+Delete does not
                            // match.
                            if (e.Modifiers == Keys.Control)
                            {
                                e.Handled = true;

                                // The row holding the focus is selected and activated first, so
                                // the one-selected-row test below normally sees exactly that row.
                                if (GridLines.ActiveRow != null)
                                {
                                    this.GridLines.ActiveRow.Selected = true;
                                    this.GridLines.ActiveRow.Activated = true;
                                }
                                else if (GridLines.ActiveCell != null)
                                {
                                    this.GridLines.ActiveCell.Row.Selected = true;
                                    this.GridLines.ActiveCell.Row.Activated = true;
                                }

                                // While the cell is being edited, Delete goes back to the editor,
                                // so it removes text instead of the line.
                                if (GridLines.ActiveCell != null && GridLines.ActiveCell.IsInEditMode == true)
                                    e.Handled = false;
                                else if (GridLines.ActiveRow != null && GridLines.Selected.Rows.Count == 1)
                                {
                                    // A line is deleted only when exactly one row is selected.
                                    // Otherwise the user is told that the line must be fully
                                    // marked.
                                    e.Handled = true;
                                    DeleteKey_Pressed(true);
                                }
                                else
                                    MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!",
                                                    "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            break;

                        // F3 commits the active line and moves on, inserting a new line when the
                        // active row is the last visible one. It acts only with a current cell and
                        // exactly one line in _line_list. Its errors are caught and logged here
                        // and do not reach the outer handler.
                        case Keys.F3:

                            try
                            {
                                if ((_current_cell != null) && (_line_list.Count == 1))
                                {
                                    // A changed row must pass validate_cell_if_changed and have a
                                    // non-empty VareNr before anything happens. A changed row that
                                    // fails either test is left as it is.
                                    if (GridLines.ActiveRow.DataChanged)
                                    {
                                        if (this.validate_cell_if_changed(true))
                                        {
                                            if (GridLines.ActiveRow.Cells["VareNr"] != null)
                                            {
                                                if (!string.IsNullOrEmpty(Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value)))
                                                {
                                                    string varenrtemp;
                                                    varenrtemp = Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value);

                                                    // UpdateData commits the row to the data source
                                                    // before the focus moves.
                                                    GridLines.UpdateData();

                                                    // On the last visible row a new line is inserted and
                                                    // put in edit mode, an Enter key is queued, and the
                                                    // key is marked handled.
                                                    if (GridLines.DisplayLayout.ActiveRow.VisibleIndex
                                                        == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                                    {
                                                        InsertNewLine();
                                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                        SendKeys.Send("{ENTER}");
                                                        e.Handled = true;
                                                    }
                                                    else
                                                    {
                                                        int rw_cnt = GridLines.Rows.Count;
                                                        if (rw_cnt > 0)
                                                        {
                                                            // Otherwise the active row and the stored cell are
                                                            // selected again before the focus moves on.
                                                            var row_active_new = GridLines.ActiveRow;

                                                            row_active_new.Activate();
                                                            row_active_new.Selected = true;

                                                            if (row_active_new != null)
                                                            {
                                                                if (_current_cell != null)
                                                                {
                                                                    _current_cell.Activate();
                                                                    _current_cell.Selected = true;

                                                                    if (_line_list != null)
                                                                    {
                                                                        // For a line not yet saved (id 0) that has a
                                                                        // HovedVareNr, an Escape is queued, focus goes to
                                                                        // the last grid row in the column chosen by the
                                                                        // settings, and a Down is queued after it. Both
                                                                        // queued keys are processed after this handler
                                                                        // returns. Every other line just moves to the next
                                                                        // row.
                                                                        if (_line_list[0].id == 0 && _line_list[0].HovedVareNr != "")
                                                                        {
                                                                            SendKeys.Send("{ESCAPE}");

                                                                            if (this.GridLines.Rows.Count > 0)
                                                                            {
                                                                                GridLines.Rows[GridLines.Rows.Count - 1].Activate();

                                                                                if (sales_settings.linedate_field_tab) //ordre linje kolonne går til selv tabber til
                                                                                {
                                                                                    //tab til LeveringsDato kolonne
                                                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                                                }
                                                                                else if (sales_settings.linetype_field_tab)
                                                                                {
                                                                                    //tab til LinieType kolonne
                                                                                    GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                                                    GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                                                }
                                                                                else
                                                                                {
                                                                                    //tab til vare kolonne
                                                                                    GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                                                    GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                                                }

                                                                                SendKeys.Send("{DOWN}");
                                                                            }
                                                                        }
                                                                        else
                                                                            GridFunction.select_next_row(GridLines, null);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (sales_settings.linedate_field_tab) //ordre linje kolonne går til selv tabber til
                                                                    {
                                                                        //tab til LeveringsDato kolonne
                                                                        row_active_new.Cells["LeveringsDato"].Activate();
                                                                        row_active_new.Cells["LeveringsDato"].Selected = true;
                                                                    }
                                                                    else if (sales_settings.linetype_field_tab)
                                                                    {
                                                                        //tab til LinieType kolonne
                                                                        row_active_new.Cells["LinieType"].Activate();
                                                                        row_active_new.Cells["LinieType"].Selected = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        //tab til vare kolonne
                                                                        row_active_new.Cells["VareNr"].Activate();
                                                                        row_active_new.Cells["VareNr"].Selected = true;
                                                                    }
                                                                }
                                                            }

                                                            // The cell that was reached is put in edit mode.
                                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An unchanged row skips validation. The field _row_index
                                        // is set to the table index of the binding source's
                                        // current row.
                                        DataRow cc = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(cc);

                                        // Same last-row rule as for a changed row. On the last
                                        // visible row a line is inserted and an Enter is queued.
                                        // Otherwise the cell is selected again, the focus moves to
                                        // the next row and edit mode starts.
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex
                                            == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            InsertNewLine();
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                            SendKeys.Send("{ENTER}");
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            int rw_cnt = GridLines.Rows.Count;
                                            if (rw_cnt > 0)
                                            {
                                                var row_active_new_two = GridLines.ActiveRow;
                                                row_active_new_two.Activate();
                                                row_active_new_two.Selected = true;

                                                if (row_active_new_two != null)
                                                {
                                                    if (_current_cell != null)
                                                    {
                                                        _current_cell.Activate();
                                                        _current_cell.Selected = true;
                                                        GridFunction.select_next_row(GridLines, null);
                                                    }
                                                    else
                                                    {
                                                        if (sales_settings.linedate_field_tab) //ordre linje kolonne går til selv tabber til
                                                        {
                                                            //tab til LeveringsDato kolonne
                                                            row_active_new_two.Cells["LeveringsDato"].Activate();
                                                            row_active_new_two.Cells["LeveringsDato"].Selected = true;
                                                        }
                                                        else if (sales_settings.linetype_field_tab)
                                                        {
                                                            //tab til LinieType kolonne
                                                            row_active_new_two.Cells["LinieType"].Activate();
                                                            row_active_new_two.Cells["LinieType"].Selected = true;
                                                        }
                                                        else
                                                        {
                                                            //tab til vare kolonne
                                                            row_active_new_two.Cells["VareNr"].Activate();
                                                            row_active_new_two.Cells["VareNr"].Selected = true;
                                                        }
                                                    }
                                                }
                                            }

                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }//             if (GridLines.DisplayLayout.ActiveRow.VisibleIndex
                                    } //if (GridLines.ActiveRow.DataChanged)
                                }//if ((_current_cell != null) && (_line_list.Count == 1))
                            }
                            catch (Exception ec)
                            {
                                // Logs the exception under a time stamp built from DateTime.Now
                                // with slashes and spaces replaced and colons removed; the switch
                                // then ends normally.
                                Log_files.Error_log_email(
                                            "TryCatch",
                                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                            "sales_order_form.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)",
                                            ec,
                                            "");
                            }
                            break;

                        // The when guards send Tab and Enter to the default branch when no row is
                        // active. Shift+Tab and Shift+Enter match here but do nothing, because the
                        // work runs only while Shift is up.
                        case Keys.Tab when this.GridLines.ActiveRow != null:
                        case Keys.Enter when this.GridLines.ActiveRow != null:

                            if (this.GridLines.ActiveRow != null)
                            {
                                // validate if row is last or first
                                if (e.Shift == false)
                                {                                    
                                    // Each column decides whether to validate and where the focus
                                    // goes next. For Tab the grid's own tab move is kept, and a
                                    // failed validation only blocks it by marking the key handled.
                                    // For Enter the focus is moved to the next cell explicitly.
                                    if (_current_cell != null)
                                    {
                                        // Column keys are lower-cased so the case labels match
                                        // regardless of how the keys are capitalised.
                                        switch (_current_cell.Column.Key.ToLower())
                                        {
                                            case "varenr":

                                                // A changed VareNr is validated, and then both line
                                                // types are refreshed. The previous type comes from
                                                // _line_list[0].LinieType. The current type comes
                                                // from the LinieType cell's display text, matched to
                                                // FakturaLineTypes by its description.
                                                if (_current_cell.DataChanged)
                                                {
                                                    if (this.validate_cell_if_changed(true))
                                                    {
                                                            _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType.Value; //LinieType
                                                            _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(
                                                                    GridLines.ActiveRow.Cells["LinieType"].Text);

                                                            // Vare and Text lines go on to the next cell; a
                                                            // Konto line goes to Betegnelse instead.
                                                            if (_FakturaLineTypes_now == FakturaLineTypes.Vare
                                                                || _FakturaLineTypes_now == FakturaLineTypes.Text)
                                                            {
                                                                if (e.KeyCode != Keys.Tab)
                                                                    GridFunction.select_next_cell_by_tab(GridLines,
                                                                       e); //e fra keydown event brugen
                                                            }
                                                            else if (_FakturaLineTypes_now == FakturaLineTypes.Konto)
                                                            {
                                                                GridFunction.active_row_select_cell(GridLines, e, "Betegnelse"); 
                                                            }
                                                    }
                                                    else
                                                    {
                                                        // If validation fails on Tab, the key is marked
                                                        // handled so the grid does not leave the invalid
                                                        // cell. On Enter the focus simply stays.
                                                        if (e.KeyCode == Keys.Tab)
                                                            e.Handled = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // An unchanged VareNr is still validated, but the
                                                    // line types are not refreshed, so the last stored
                                                    // _FakturaLineTypes_now decides the move.
                                                    if (!_current_cell.DataChanged)
                                                    {
                                                        if (this.validate_cell_if_changed(true))
                                                        {
                                                            if (_FakturaLineTypes_now == FakturaLineTypes.Vare
                                                                || _FakturaLineTypes_now == FakturaLineTypes.Text)
                                                            {
                                                                if (e.KeyCode != Keys.Tab)
                                                                    GridFunction.select_next_cell_by_tab(GridLines,
                                                                            e); //e fra keydown event brugen
                                                            }
                                                            else if (_FakturaLineTypes_now == FakturaLineTypes.Konto)
                                                            {
                                                                GridFunction.active_row_select_cell(GridLines, e, "Betegnelse");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (e.KeyCode == Keys.Tab)
                                                                e.Handled = true;
                                                        }
                                                    }
                                                }

                                                break;
                                            // A delivery date cell is acted on only when it has
                                            // changed, and it is validated without the true
                                            // argument the other columns pass. For an unchanged
                                            // date, Enter and Tab are left to the grid.
                                            case "leveringsdato":
                                                if (_current_cell.DataChanged)
                                                {
                                                    if (this.validate_cell_if_changed())
                                                    {
                                                        if (e.KeyCode != Keys.Tab)
                                                            GridFunction.select_next_cell_by_tab(GridLines,
                                                                        e); //e fra keydown event brugen
                                                    }
                                                    else
                                                    {
                                                        if (e.KeyCode == Keys.Tab)
                                                            e.Handled = true;
                                                    }
                                                }
                                                break;
                                            // A changed line type is validated and the line types
                                            // are refreshed. Switching to Konto clears VareNr and
                                            // Betegnelse and sends the focus to Betegnelse; Vare
                                            // and Text go on to the next cell.
                                            case "linietype":
                                                if (_current_cell.DataChanged)
                                                {
                                                    if (this.validate_cell_if_changed(true))
                                                    {
                                                        _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType.Value; //LinieType
                                                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(
                                                                GridLines.ActiveRow.Cells["LinieType"].Text);

                                                        if (_FakturaLineTypes_now == FakturaLineTypes.Vare
                                                            || _FakturaLineTypes_now == FakturaLineTypes.Text)
                                                        {
                                                            if (e.KeyCode != Keys.Tab)
                                                                GridFunction.select_next_cell_by_tab(GridLines,
                                                                    e); //e fra keydown event brugen
                                                        }
                                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Konto)
                                                        {
                                                            GridLines.ActiveRow.Cells["VareNr"].Value = "";
                                                            GridLines.ActiveRow.Cells["Betegnelse"].Value = "";
                                                            GridFunction.active_row_select_cell(GridLines, e, "Betegnelse"); 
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
                                                    // An unchanged line type only has to pass validation
                                                    // before the focus moves to the next cell.
                                                    if (!_current_cell.DataChanged)
                                                    {
                                                        if (this.validate_cell_if_changed(true))
                                                        {
                                                            if (e.KeyCode != Keys.Tab)
                                                                GridFunction.select_next_cell_by_tab(GridLines,
                                                                    e); //e fra keydown event brugen
                                                        }
                                                        else
                                                        {
                                                            if (e.KeyCode == Keys.Tab)
                                                                e.Handled = true;
                                                        }
                                                    }
                                                }

                                                break;

                                            // Any other column. In the column named by
                                            // last_line_col on the last visible row, a Down key is
                                            // queued; when the grid receives it, the Down branch
                                            // below runs and may add a new line. Everywhere else,
                                            // Enter moves to the next cell.
                                            default:
                                                if (_current_cell.Column.Key.ToLower() == last_line_col.ToLower())
                                                {
                                                    if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                                    {
                                                        SendKeys.Send("{DOWN}");
                                                    }
                                                    else
                                                    {
                                                        if (e.KeyCode != Keys.Tab)
                                                            GridFunction.select_next_cell_by_tab(GridLines,
                                                                e); //e fra keydown event brugen
                                                    }
                                                }
                                                else
                                                {
                                                    if (e.KeyCode != Keys.Tab)
                                                        GridFunction.select_next_cell_by_tab(GridLines,
                                                            e); //e fra keydown event brugen
                                                }
                                                break;
                                        }

                                    }
                                    else // if (_current_cell != null)
                                    {
                                        // With no current cell, the active row is selected again
                                        // and focus goes to the column chosen by the settings
                                        // (LeveringsDato, LinieType or VareNr). Then edit mode
                                        // starts.
                                        if (this.GridLines.ActiveRow != null)
                                        {
                                            UltraGridRow row_active = this.GridLines.ActiveRow;
                                            row_active.Activate();
                                            row_active.Selected = true;

                                            if (sales_settings.linedate_field_tab) //ordre linje kolonne går til selv tabber til
                                            {
                                                //tab til LeveringsDato kolonne
                                                row_active.Cells["LeveringsDato"].Activate();
                                                row_active.Cells["LeveringsDato"].Selected = true;
                                            }
                                            else if (sales_settings.linetype_field_tab)
                                            {
                                                //tab til LinieType kolonne
                                                row_active.Cells["LinieType"].Activate();
                                                row_active.Cells["LinieType"].Selected = true;
                                            }
                                            else
                                            {
                                                //tab til vare kolonne
                                                row_active.Cells["VareNr"].Activate();
                                                row_active.Cells["VareNr"].Selected = true;
                                            }

                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                    }//if (_current_cell != null)
                                }//if (e.Shift == false)

                            }//if (this.GridLines.ActiveRow != null)

                            break;
                        // Down validates the row and moves to the row below. On the last visible
                        // row it adds a new line instead, but only when the current line has
                        // content.
                        case Keys.Down:

                            bool move_one_row;

                            try
                            {
                                if (this.GridLines.ActiveRow != null)
                                {
                                    if (_current_cell != null)
                                    {
                                        // An open drop-down list or combo keeps the Down key so it
                                        // can move its own selection; the key is passed on
                                        // untouched.
                                        if ((_current_cell.StyleResolved == ColumnStyle.DropDownList 
                                            || _current_cell.StyleResolved == ColumnStyle.DropDown) //whenDropped down Down key will move active row & cell
                                            && _current_cell.DroppedDown)
                                            e.Handled = false;
                                        else
                                        {
                                            move_one_row = false; 

                                            // Last visible row: a Vare or Text line needs a VareNr
                                            // in _line_list[0], and a Konto line needs a
                                            // Betegnelse. Without it the key is swallowed and no
                                            // line is added. Lines of any other type get no action
                                            // here.
                                            if (this.GridLines.DisplayLayout.ActiveRow.VisibleIndex
                                                == this.GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                            {
                                                if (this.GridLines.ActiveRow != null)
                                                {
                                                    if (_FakturaLineTypes_now == FakturaLineTypes.Vare
                                                        || _FakturaLineTypes_now == FakturaLineTypes.Text)
                                                    {
                                                        //Only if not 1. line!
                                                        if (_line_list[0].VareNr != "")
                                                        {   
                                                            //Line Check by linetype!!
                                                            if (this.GridLines.ActiveRow.DataChanged)
                                                            {
                                                                // A changed row must validate, and UpdateData then
                                                                // commits it before the new line is inserted. An
                                                                // unchanged row counts as valid.
                                                                move_one_row = this.validate_cell_if_changed(true);

                                                                if (move_one_row)
                                                                    this.GridLines.UpdateData(); // GridLines_CellChange: saves and ads new line
                                                            }
                                                            else
                                                                move_one_row = true;

                                                            if (move_one_row)
                                                            {
                                                                // The new line is put in edit mode and an Enter is
                                                                // queued. Marking the key handled keeps the grid
                                                                // from moving as well.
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
                                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Konto)
                                                    {
                                                        //Only if not 1. line!
                                                        if (_line_list[0].Betegnelse != "")
                                                        {
                                                            //Line Check by linetype!!
                                                            if (this.GridLines.ActiveRow.DataChanged)
                                                            {
                                                                move_one_row = this.validate_cell_if_changed(true);

                                                                if (move_one_row)
                                                                    this.GridLines.UpdateData(); // GridLines_CellChange: saves and ads new line
                                                            }
                                                            else
                                                                move_one_row = true;

                                                            if (move_one_row)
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
                                                // Not the last row: after the same
                                                // validate-and-commit step, edit mode is left, the
                                                // grid moves to the cell below and edit mode starts
                                                // again there. When validation fails, none of this
                                                // happens and e.Handled is left as it was.
                                                if (this.GridLines.ActiveRow != null)
                                                {
                                                    if (this.GridLines.ActiveRow.DataChanged)
                                                    {
                                                        move_one_row = this.validate_cell_if_changed(true);

                                                        if (move_one_row)
                                                            this.GridLines.UpdateData(); // GridLines_CellChange: saves and ads new line
                                                    }
                                                    else
                                                        move_one_row = true;
                                                }

                                                if (move_one_row)
                                                {
                                                    this.GridLines.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                                    this.GridLines.PerformAction(UltraGridAction.BelowCell, false, false);
                                                    e.Handled = true;
                                                    GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                                }
                                            }
                                        }//if (!_current_cell.DroppedDown)
                                    }//if (_current_cell != null)

                                }//if (this.GridLines.ActiveRow != null) 
                            }
                            catch (Exception er)
                            {
                                // When a current cell exists, its column key, value, text and
                                // drop-down state are added to the log entry.
                                string _current_cell_string = "";

                                if (_current_cell != null)
                                {
                                    _current_cell_string = "Column.Key: " + _current_cell.Column.Key + Environment.NewLine 
                                                                             + "Value: " + _current_cell.Value + Environment.NewLine
                                                                             + "Text: " + _current_cell.Text + Environment.NewLine
                                                                             + "DroppedDown: " + _current_cell.DroppedDown.ToString() + Environment.NewLine;
                                }

                                 Landaro.Utilities.Log_files.Error_log_email(
                                            "TryCatch",
                                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                            "sales_order_form.cs gridFakLin_KeyDown (#Keys.Down)",
                                            er,
                                            "_current_cell: " + Environment.NewLine + _current_cell_string);

                            }

                            break;

                        // Up works like Down but never adds lines. It validates and commits a
                        // changed row and moves to the cell above, unless the current cell's list
                        // is dropped down.
                        case Keys.Up:

                            if (this.GridLines.ActiveRow != null)
                            {
                                if (_current_cell != null)
                                {
                                    // Unlike Down, this checks DroppedDown for every cell style,
                                    // not only drop-down columns.
                                    if (!_current_cell.DroppedDown)
                                    {
                                        bool move_one_row_up = false;

                                        if (this.GridLines.ActiveRow.DataChanged)
                                        {
                                            move_one_row_up = this.validate_cell_if_changed(true);

                                            // On the last visible row the commit also requires
                                            // _line_list to hold exactly one line. With a null or
                                            // longer list the row is not committed, but the move
                                            // still happens.
                                            if (this.GridLines.DisplayLayout.ActiveRow.VisibleIndex
                                                == this.GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                            {
                                                if (move_one_row_up)
                                                {
                                                    if (_line_list != null)
                                                    {
                                                        if (_line_list.Count == 1)
                                                        {
                                                            // For a Vare or Text line, an empty line that was
                                                            // never saved (VareNr empty and id 0) is removed
                                                            // instead of committed. A Konto line is always
                                                            // committed.
                                                            if (_FakturaLineTypes_now == FakturaLineTypes.Vare
                                                                || _FakturaLineTypes_now == FakturaLineTypes.Text)
                                                            {
                                                                // an unsaved empty line is removed again
                                                                if (_line_list[0].VareNr == "" && _line_list[0].id == 0)
                                                                    RemoveTmpLine(true);
                                                                else
                                                                    this.GridLines.UpdateData();
                                                            }
                                                            else if (_FakturaLineTypes_now == FakturaLineTypes.Konto)
                                                            {
                                                                this.GridLines.UpdateData();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Above the last row, only the validation result
                                                // decides whether the row is committed.
                                                if (move_one_row_up)
                                                    this.GridLines.UpdateData();
                                            }
                                        }
                                        else
                                        {
                                            // An unchanged row may always move. If it is the
                                            // single line and was never saved, an Escape is queued
                                            // and processed after this handler returns.
                                            move_one_row_up = true;

                                            if (_line_list.Count == 1)
                                            {
                                                if (_line_list[0].id == 0)
                                                    SendKeys.Send("{ESCAPE}");
                                            }
                                        }

                                        if (move_one_row_up)
                                        {
                                            // The move itself: leave edit mode, go to the cell
                                            // above, mark the key handled, then enter edit mode in
                                            // the new cell.
                                            this.GridLines.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                            this.GridLines.PerformAction(UltraGridAction.AboveCell, false, false);
                                            e.Handled = true;
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        }
                                    }
                                }
                            }

                            break;

                        // Left and Right either move the caret inside the cell text or leave the
                        // cell, depending on where the caret is. With no active row they go to the
                        // default branch.
                        case Keys.Left when this.GridLines.ActiveRow != null:
                        case Keys.Right when this.GridLines.ActiveRow != null:

                            if (this.GridLines.ActiveRow != null)
                            {
                                // With a row but no active cell, focus goes to the row's
                                // LeveringsDato cell.
                                if (this.GridLines.ActiveCell == null)
                                {
                                    GridFunction.select_cell(GridLines, this.GridLines.ActiveRow.Cells["LeveringsDato"], false);
                                }
                                else if (this.GridLines.ActiveCell != null)
                                {
                                    // Nothing moves unless the cell validates; a failed validation
                                    // leaves e.Handled unchanged.
                                    if (this.validate_cell_if_changed(true))
                                    {
                                        // In a drop-down list cell, Left calls the previous-cell
                                        // move and Right the next-cell move, whatever the caret
                                        // position.
                                        if (GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDownList) //Case combo!
                                        {
                                            switch (e.KeyCode)
                                            {
                                                case Keys.Left:
                                                    GridFunction.select_previous_cell_by_tab(this.GridLines, e, false);
                                                    break;

                                                case Keys.Right:
                                                    GridFunction.select_next_cell_by_tab(this.GridLines, e, false);
                                                    break;
                                                default:
                                                    e.Handled = false;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // Cellar of cell locations!
                                            bool bl1_tru = false;
                                            // Caret flags: co2 when all of a non-empty text is
                                            // selected; co3 when the caret is at the start of the
                                            // text or of its non-space part; co4 when it is at the
                                            // end of the text or of its non-space part; bl1_tru
                                            // when the cell is not in edit mode.
                                            bool co2 = false;
                                            bool co3 = false;
                                            bool co4 = false;
                                            bool active_cell = false;

                                            // Index place of text withouth white space before!-
                                            int selStartBeforeTrim;
                                            int selStartAfterTrim;

                                            // Example for the text "  ab " (length 5):
                                            // selStartBeforeTrim is 5 - 3 = 2, so a caret at 0 or
                                            // 2 sets co3, and a caret at 4 or 5 sets co4. With an
                                            // empty text the caret at 0 sets both co3 and co4,
                                            // while co2 stays false.
                                            if (this.GridLines.ActiveCell.IsInEditMode)
                                            {
                                                //Beginningof editing a cell/value check (white space)           
                                                selStartBeforeTrim = (this.GridLines.ActiveCell.Text.Length
                                                    - (this.GridLines.ActiveCell.Text.TrimStart(' ')).Length);

                                                // The caret index just after the last non-space
                                                // character, compared directly with SelStart. Example:
                                                // for "  ab " this is 4.
                                                selStartAfterTrim = (this.GridLines.ActiveCell.Text.TrimEnd(' ')).Length;

                                                //If text(all) is selected, then mark the Cell with active
                                                if (this.GridLines.ActiveCell.IsInEditMode && GridLines.ActiveCell.SelLength == GridLines.ActiveCell.Text.Length
                                                    && !string.IsNullOrEmpty(GridLines.ActiveCell.Text))
                                                    co2 = true;

                                                // If Cell Start insertpoint
                                                if (this.GridLines.ActiveCell.SelStart == 0 ||
                                                    this.GridLines.ActiveCell.SelStart == selStartBeforeTrim) //0
                                                    co3 = true;

                                                //No white space After!-
                                                if (this.GridLines.ActiveCell.SelStart == this.GridLines.ActiveCell.Text.Length ||
                                                    this.GridLines.ActiveCell.SelStart == selStartAfterTrim)
                                                    co4 = true;

                                                // if cell has focus but not highlighted
                                                if (!co2 && !co3 && !co4)
                                                    active_cell = true;

                                                int trim_start = this.GridLines.ActiveCell.Text.TrimStart(' ').Length;
                                                int trim_end = this.GridLines.ActiveCell.Text.TrimEnd(' ').Length;
                                            }
                                            else
                                                bl1_tru = true;

                                            // A full selection takes priority over the caret
                                            // tests. Left collapses it to the start and Right
                                            // moves the caret to the end, and both stay in the
                                            // cell.
                                            switch (e.KeyCode)
                                            {
                                                // Left leaves the cell from the start of the text,
                                                // or at once when not editing. Otherwise the caret
                                                // is moved one place left here.
                                                case Keys.Left:
                                                    if (co2)
                                                    {
                                                        this.GridLines.ActiveCell.SelStart = 0;
                                                        this.GridLines.ActiveCell.SelLength = 0;
                                                    }
                                                    else if (co3 || bl1_tru)
                                                        GridFunction.select_previous_cell_by_tab(this.GridLines, e, false);
                                                    else
                                                        this.GridLines.ActiveCell.SelStart =
                                                                                    this.GridLines.ActiveCell.SelStart - 1;

                                                    break;

                                                // Right leaves the cell from the end of the text, or
                                                // at once when not editing. In the middle of the
                                                // text e.Handled is set to false so the editor moves
                                                // the caret itself.
                                                case Keys.Right:
                                                    if (co2)
                                                        this.GridLines.ActiveCell.SelStart = this.GridLines.ActiveCell.Text.Length;
                                                    else if (co4 || bl1_tru)
                                                    {


                                                        // Before leaving, the line types are refreshed from
                                                        // _line_list[0] and the LinieType cell. A Konto line
                                                        // in Betegnelse stays on Betegnelse through
                                                        // active_row_select_cell instead of moving on.
                                                        _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType.Value; //LinieType
                                                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(
                                                             GridLines.ActiveRow.Cells["LinieType"].Text);

                                                        if (_FakturaLineTypes_now == FakturaLineTypes.Konto
                                                            && _current_cell.Column.Key.ToLower() == "betegnelse")
                                                        {
                                                            GridFunction.active_row_select_cell(GridLines, e, "Betegnelse"); 
                                                        }
                                                        else
                                                            GridFunction.select_next_cell_by_tab(this.GridLines, e, false);                                                        

                                                    }
                                                    else
                                                        e.Handled = false;

                                                    break;
                                                default:
                                                    e.Handled = false;
                                                    break;
                                            }
                                        }//if (GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDownList)
                                    }//if (this.validate_cell_if_changed(true))
                                }//if (this.GridLines.ActiveCell != null)
                            }
                            else
                                e.Handled = false;

                            break;

                        // M in one of the listed numeric columns. The size dialog opens only while
                        // Ctrl is held, but a plain M also passes through the detach and reattach
                        // of the handlers.
                        case Keys.M:
                            string[] column_doecal = { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" };
                            bool is_current_col_doecal = column_doecal.Any(x => x == _current_cell.Column.Key);
                            if (is_current_col_doecal)
                            {
                                // AfterCellUpdate and InitializeRow are detached so the cell
                                // writes below do not run those handlers. Removing a newly built
                                // delegate works because delegates compare equal by target and
                                // method. The finally block attaches them again, even when the
                                // calculation throws.
                                GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
                                this.GridLines.InitializeRow -= new InitializeRowEventHandler(GridLines_InitializeRow);
                                try
                                {

                                if (e.Control == see_through)
                                {
                                    using (Landaro.Functions.Calc_price_on_size calc_on_area = new Landaro.Functions.Calc_price_on_size())
                                    {
                                        // The length box gets the focus when the dialog opens.
                                        calc_on_area.ActiveControl = calc_on_area.tbx_length;
                                        DialogResult dlgresult = calc_on_area.ShowDialog();
                                        if (dlgresult == DialogResult.OK)
                                        {
                                            // On OK, the product row for the line's VareNr is
                                            // taken from the static product table, and the
                                            // dialog's calculation type, width and length are
                                            // read. A null value keeps its start value (-1 or 0),
                                            // and text that does not parse becomes 0, because
                                            // TryParse resets its output.
                                            DataRow akt_war = GetVaren(Convert.ToString(this.GridLines.ActiveRow.Cells["VareNr"].Value),
                                                                       GlobalVar._dsStaticVare.Tables[0]);

                                            int powachoice = -1;
                                            if (calc_on_area.rdo_calc_type.Value != null)
                                                Int32.TryParse(Convert.ToString(calc_on_area.rdo_calc_type.Value), out powachoice);

                                            decimal bre = (decimal)0.00;
                                            if (calc_on_area.tbx_width.Value != null)
                                                decimal.TryParse(Convert.ToString(calc_on_area.tbx_width.Value), out bre);

                                            decimal len = (decimal)0.00;
                                            if (calc_on_area.tbx_length.Value != null)
                                                decimal.TryParse(Convert.ToString(calc_on_area.tbx_length.Value), out len);

                                            string betegn = this.GridLines.ActiveRow.Cells["Betegnelse"].Text;

                                            // Product prices are read the same way. A DBNull field
                                            // is not null, but Convert.ToString turns it into an
                                            // empty string, which fails to parse and leaves the
                                            // price at 0.
                                            decimal st_discount = (decimal)0; // has it activated or not
                                            if (akt_war["StdKostDiscount"] != null)
                                                decimal.TryParse(Convert.ToString(akt_war["StdKostDiscount"]), out st_discount);

                                            decimal Stkst = (decimal)0.00;
                                            if (akt_war["StdKost"] != null)
                                                decimal.TryParse(Convert.ToString(akt_war["StdKost"]), out Stkst);

                                            decimal skut = (decimal)0.00;
                                            if (akt_war["StdSalg"] != null)
                                                decimal.TryParse(Convert.ToString(akt_war["StdSalg"]), out skut);

                                            string enh = "";
                                            if (akt_war["Enhedsalg"] != null)
                                                enh = Convert.ToString(akt_war["Enhedsalg"]);

                                            string betegn_salg = "";
                                            decimal discpris = (decimal)0;
                                            decimal Marginalpris = (decimal)0; //VareKostpris
                                            decimal maal_calc = (decimal)0;

                                            // Only the two listed calculation types change the
                                            // row. Any other value leaves the cells as they are,
                                            // but the recalculation and save below still run.
                                            switch (powachoice)
                                            {
                                                case (int)Calc_size_choice.Samlet_omkreds_pr_m2: //Samlet omkreds pr. m2

                                                    // Perimeter: with length 3 and width 2, sk1 is 3*2 +
                                                    // 2*2 = 10. The discount, cost and sale prices are
                                                    // the product's unit values times 10, rounded to 5
                                                    // decimals with midpoints rounded away from zero.
                                                    // The dimensions are appended to Betegnelse on a new
                                                    // line, width before length, each followed by the
                                                    // sale unit.
                                                    decimal sk1 = (len * 2) + (bre * 2); //total omkreds trick
                                                    betegn_salg = betegn + Environment.NewLine + "Mål:" + bre + " " + enh + " x "
                                                                   + len + " " + enh;

                                                    discpris = st_discount * sk1;
                                                    Marginalpris = Stkst * sk1;
                                                    maal_calc = skut * sk1;

                                                    this.GridLines.ActiveRow.Cells["Betegnelse"].Value = betegn_salg;
                                                    this.GridLines.ActiveRow.Cells["list_price"].Value = Math.Round(discpris, 5, MidpointRounding.AwayFromZero);
                                                    this.GridLines.ActiveRow.Cells["VareKøbsPris"].Value = Math.Round(Marginalpris, 5, MidpointRounding.AwayFromZero);
                                                    this.GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(maal_calc, 5, MidpointRounding.AwayFromZero);

                                                    break;

                                                case (int)Calc_size_choice.pr_m2: //Pr. m2

                                                    // Area: with length 3 and width 2, sk2 is 6. The
                                                    // three prices are the unit values times 6, without
                                                    // rounding, and only the area with its sale unit is
                                                    // appended to Betegnelse.
                                                    decimal sk2 = len * bre;
                                                    betegn_salg = betegn + Environment.NewLine + "Mål:" + (bre * len) + " " + enh;

                                                    discpris = st_discount * sk2;
                                                    Marginalpris = Stkst * sk2;
                                                    maal_calc = skut * sk2;

                                                    this.GridLines.ActiveRow.Cells["Betegnelse"].Value = betegn_salg;
                                                    this.GridLines.ActiveRow.Cells["list_price"].Value = discpris;
                                                    this.GridLines.ActiveRow.Cells["VareKøbsPris"].Value = Marginalpris;
                                                    this.GridLines.ActiveRow.Cells["Pris"].Value = maal_calc;                                          

                                                    break;
                                            }

                                            // Recalc -------------------------------------------------
                                            int line_Id = -1;
                                            // The line is rebuilt from the table by its Id cell.
                                            // Then its total, its excise (which also needs the
                                            // head) and its VAT are recalculated, in that order,
                                            // on list_line[0].
                                            Int32.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["Id"].Value), out line_Id);
                                            var list_line = new List<sales_line_class.sales_line_data>();
                                            list_line = Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], line_Id);

                                            Landaro.Utilities.order_calculate.calc_sales_line_total(list_line[0], false);

                                            Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], list_line[0], false);

                                            Landaro.Utilities.order_calculate.calc_sales_line_vat_total(list_line[0], true);

                                            // save to data_collection
                                            DataRow cc = ((DataRowView)_bs_lines.Current).Row;
                                            // The recalculated line is written back to the table
                                            // at the binding source's current row. Only when that
                                            // succeeds is the row saved to the database, matched
                                            // by its id column.
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(cc);

                                            if (Landaro.Utilities.list_converter.update_datatable_from_sales_line_list<sales_line_class.sales_line_data>(
                                                              list_line, _ds_lines, _line_table_name, _row_index))
                                            {
                                                using (db_conn db = new db_conn(this.Name))
                                                {
                                                    // save to records to database
                                                    // update sales_line record
                                                    int Id = DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name],
                                                                                                    _row_index, 1, true, "id",
                                                                                                    db.cn);
                                                }
                                            }
                                        }//if (dlgresult == DialogResult.OK)

                                        calc_on_area.Dispose();
                                    }//using (Landaro.Functions.Calc_price_on_size calc_on_area = new Landaro.Functions.Calc_price_on_size()){}

                                }//if (e.Control == see_through)
                                }
                                finally
                                {
                                GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                                this.GridLines.InitializeRow += new InitializeRowEventHandler(GridLines_InitializeRow); 
                                }
                            }//if (column_doecal.Any(
                            break;

                        default:
                            // The default branch handles key combinations that have no case of
                            // their own, and always needs a current cell.
                            if (_current_cell != null)
                            {
                                // Ctrl+Shift arrives here as KeyCode ShiftKey with Control held,
                                // that is, Shift pressed while Ctrl is down. Pressing Ctrl second
                                // reports ControlKey and does not match.
                                if (e.Control && e.KeyCode == Keys.ShiftKey)
                                {
                                    string[] column_calculator = { "Antal", "RabatPct", "Pris", "VareKøbsPris", "avance", "list_price", "Pris_VAT" };
                                    bool is_current_col_calculator = column_calculator.Any(x => x == _current_cell.Column.Key);
                                    if (is_current_col_calculator)
                                    {
                                        // The calculator starts from the cell's text. When that
                                        // text parses to 0 or fails to parse, the cell's Value is
                                        // tried instead, and a start value of 0 is never passed to
                                        // the calculator.
                                        decimal sales_measurement_value = 0.00M;

                                        decimal.TryParse(_current_cell.Text, out sales_measurement_value);

                                        if (sales_measurement_value == 0.00M)
                                            decimal.TryParse(_current_cell.Value.ToString(), out sales_measurement_value);

                                        string ap_cetral_res_string = "";
                                        decimal ap_cetral_res_NUM = 0.00M;
                                        using (var cetral_processing = new Landaro.Functions.Landaro_calculator())
                                        {
                                            if (sales_measurement_value != 0.00M)
                                            {// PROVIDE THE STARTING NUMBERS
                                                // The start value is formatted with the
                                                // application's decimal format before it is parsed
                                                // into the calculator.
                                                cetral_processing.ultraCalculator1.ParseString(sales_measurement_value.ToString(Landaro.Utilities.GlobalVar.use_decimals_format));
                                            }

                                            cetral_processing.ShowDialog();
                                            // On OK the calculator's display value is formatted
                                            // the same way and parsed back; a result that does not
                                            // parse is written as 0.
                                            if (cetral_processing.DialogResult == DialogResult.OK)
                                            {
                                                // collect results
                                                ap_cetral_res_string = cetral_processing.ultraCalculator1.DisplayValue.ToString(Landaro.Utilities.GlobalVar.use_decimals_format);

                                                decimal.TryParse(ap_cetral_res_string, out ap_cetral_res_NUM);

                                                _current_cell.Value = ap_cetral_res_NUM;
                                            }
                                        }// using (var cetral_processing = new Landaro.Functions.Landaro_calculator())
                                    }//if (is_current_col_calculator)
                                }//if (e.Control && e.KeyCode == Keys.ShiftKey)
                                else if (e.Control == see_through && e.KeyCode == Keys.J)
                                {
                                    // Ctrl+J on VareNr opens the product catalogue for the line's
                                    // product. The row must be unchanged, have the LinieType text
                                    // "Vare", be saved (id above 0), hold a product number, and
                                    // the static product data must be loaded. The first two
                                    // failures show an information message; the others do nothing.
                                    if (_current_cell.Column.Key == "VareNr")
                                    {
                                        if (!GridLines.ActiveRow.DataChanged)
                                        {
                                            if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                                            {
                                                if (_line_list != null)
                                                {
                                                    if (_line_list[0].id > 0)
                                                    {
                                                        string active_row_string = _current_cell.Value.ToString();
                                                        if (active_row_string != "")
                                                        {
                                                            if (Landaro.Functions.module_functions.is_static_product_loaeded())
                                                            {
                                                                JumpToForm.ProductCatalogue(0, active_status.all_ctive, active_row_string, true);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                                MessageBoxLandaroUtil.Show("Information",
                                                            "Kun linjetype vare, kan springe til varekartoteket!",
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information);
                                        }
                                        else
                                            MessageBoxLandaroUtil.Show("Information",
                                                          "Linje skal være gemt, før man kan springe til varekartoteket!",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    // Any other key in VareNr feeds the product auto-complete when
                                    // sales_product_lines_auto_complete is on, unless
                                    // TabEnterReturn_pressed is set. It runs at KeyDown, which
                                    // comes before the key's character is typed into the cell.
                                    if (_current_cell.Column.Key == "VareNr"
                                        && sales_settings.sales_product_lines_auto_complete)
                                    {
                                        if (!TabEnterReturn_pressed)
                                            Product_assistant.TextChanged();
                                    }
                                }
                            }//if (_current_cell != null)
                            break;
                    }
                } 
            }// try
            catch (Exception ex)
            {
                // Errors from any branch without its own catch end up here. The log entry adds the
                // key code and, when a current cell exists, its text and column key.
                Landaro.Utilities.Log_files.Error_log_email(
                           "TryCatch",
                           DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                           "sales_order_form.cs GridLines_KeyDown(#FULL)",
                           ex,
                           "e.KeyCode: " + e.KeyCode + Environment.NewLine
                           + "_current cell value / column name: "
                           + (_current_cell != null ? _current_cell.Text + " / " + _current_cell.Column.Key : ""));
            }

        } // GridLines_KeyDown
    }
}
