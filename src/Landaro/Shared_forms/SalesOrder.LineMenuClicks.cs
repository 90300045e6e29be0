/*
 * Handles the sales order form's line menu actions: inserting a line below the current one,
 * inserting at the bottom, deleting, sorting the lines by date or by line kind, and moving lines
 * to another inventory location. Each handler that does its own database work opens a db_conn for
 * the length of the click and writes straight to the database. After an insert or a sort it
 * rebuilds _ds_lines, _bs_lines and the GridLines binding from a fresh database read instead of
 * patching the bound table. The handlers share form state: _head_list[0] is the order head,
 * _line_list[0] the current line, and _ds_lines.Tables[_line_table_name] the lines shown in the
 * grid. Grid events are switched off around bulk table edits and switched on again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Utilities.Enities;
using System.Xml.XPath;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.Functions.Print;
using Infragistics.Documents.Excel;
using GlobalFormLib;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.Enities.sales_head_class;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        #region lines

        private void insert_line_under_Click(object sender, EventArgs e)
        {
            // Runs only when lines and an active grid row exist, the current line is already saved
            // (id above zero) and the active row is not the last visible row. In every other case
            // the click does nothing.
            if (_line_list != null && GridLines.ActiveRow != null && _line_list[0].id > 0 && GridLines.DisplayLayout.ActiveRow.VisibleIndex != GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
            {
                using (db_conn cdb = new db_conn(this.Name))
                {
                    _line_list_insert_in_list = new List<Landaro.Utilities.Enities.sales_line_class.sales_line_data>();
                    sales_line_class.sales_line_data newLine = new Landaro.Utilities.Enities.sales_line_class.sales_line_data();
                    // active_linenr marks the insert point. linenr_count starts at the same number
                    // and goes up once for the new line and once for each later line, so it always
                    // holds the last number handed out.
                    short active_linenr = _line_list[0].LinieNr;
                    short linenr_count = _line_list[0].LinieNr;
                    List<sales_line_class.sales_line_data> existing_lines = new List<Landaro.Utilities.Enities.sales_line_class.sales_line_data>();
                    existing_lines = null;
                    // The list is built from the bound table, so index i addresses the same line
                    // in existing_lines and in the table rows used further down. This depends on
                    // the converter keeping the table's row order.
                    existing_lines = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
                    // Receives the new line's number so the line can be found again after the
                    // reload. It stays 0 when no line matched active_linenr.
                    int _activate_this_row = 0;
                    _line_list_insert_in_list = new List<Landaro.Utilities.Enities.sales_line_class.sales_line_data>();
                    if (existing_lines != null && _head_list != null)
                    {
                        // Grid events are turned off while rows are added and renumbered, so the
                        // grid does not react to each intermediate table change. They are turned
                        // back on after the loop.
                        Infragistics.Win.UltraWinGrid.GridEventManager em1 = GridLines.EventManager;
                        if (em1.AllEventsEnabled) { em1.AllEventsEnabled = false; }
                        for (int i = 0; i <= existing_lines.Count() - 1; i++)
                        {
                            // Lines before the insert point are only collected for the helper
                            // grid. Nothing is written for them.
                            if (existing_lines[i].LinieNr < active_linenr)
                            {
                                
                                _line_list_insert_in_list.Add(existing_lines[i]);
                            }
                            else if (existing_lines[i].LinieNr == active_linenr)
                            {
                                 // The current line is kept and the new line follows it. If more
                                 // than one line carried active_linenr, a new line would be
                                 // inserted after each of them.
                                 _line_list_insert_in_list.Add(existing_lines[i]);
                                 newLine = new Landaro.Utilities.Enities.sales_line_class.sales_line_data();
                                 // new_product_to_list is called before any field is set. The
                                 // assignments below fill in the numbering, the head link, the
                                 // user and time stamps and a quantity of 1.
                                 new_product_to_list(newLine);

                                 linenr_count++;
                                 newLine.LinieNr = linenr_count;
                                 newLine.Company = GlobalVar.ActiveId;
                                 newLine.BilagsType = 4;
                                 newLine.BilagsNr = _head_list[0].BilagsNr;
                                 // The entity gets the default line type setting converted to
                                 // short, while the table row below gets the setting as it is.
                                 newLine.LinieType = Convert.ToInt16(Landaro.Parameters.sales_settings.sales_default_linetype);
                                 newLine.came_from = "";
                                 newLine.c_date = DateTime.Now;
                                 newLine.c_by = GlobalVar._CurrentUserId;
                                 newLine.m_date = DateTime.Now;
                                 newLine.m_by = GlobalVar._CurrentUserId;
                                 newLine.FakHvd_id = _head_list[0].id;
                                 newLine.TransaktionsArt = "F";
                                 newLine.Dim = _head_list[0].Dim;
                                 newLine.Antal = 1.00m;

                                 // A matching DataRow is initialised with InitNewRecord, filled
                                 // with the same values and appended at the end of the table. The
                                 // existing rows therefore keep their indexes, and Rows[i] in the
                                 // renumbering branch still points at the intended line.
                                 DataRow row = _ds_lines.Tables[_line_table_name].NewRow();
                                 Landaro.Utilities.NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], row);
                                 row["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                 row["BilagsType"] = 4;
                                 row["BilagsNr"] = _head_list[0].BilagsNr;
                                 row["LinieNr"] = linenr_count;
                                 row["LinieType"] = Landaro.Parameters.sales_settings.sales_default_linetype;
                                 row["Antal"] = 1.00m;
                                 row["LevAntal"] = 1.00m;
                                 row["came_from"] = "";
                                 row["c_date"] = DateTime.Now;
                                 row["c_by"] = GlobalVar._CurrentUserId;
                                 row["m_date"] = DateTime.Now;
                                 row["m_by"] = GlobalVar._CurrentUserId;
                                 row["FakHvd_id"] = _head_list[0].id;
                                 row["TransaktionsArt"] = "F";
                                 row["LeveringsDato"] = DateTime.Now.Date;
                                 _ds_lines.Tables[_line_table_name].Rows.Add(row);
                                 // _row_index is the position of the appended row. It is used to
                                 // copy newLine into that row and to tell the insert which row to
                                 // write.
                                 _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                                 // Changes are accepted both before and after newLine is copied
                                 // into the row, so the row is in the Unchanged state when it
                                 // reaches DoInsert_WOC.
                                 _ds_lines.AcceptChanges();
                                 list_converter.set_datatable_from_sales_line_list(newLine, _ds_lines, _line_table_name, _row_index);
                                 // identification_id and line_action are forced to 0 after the
                                 // copy, overriding whatever newLine carried for them.
                                 _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = 0;
                                 _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                                 _ds_lines.AcceptChanges();
                                 // DoInsert_WOC writes the row over cdb.cn. Its return value is
                                 // kept as the new line's id in the list shown in the helper grid.
                                 int n = DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, cdb.cn);

                                 _activate_this_row = linenr_count;
                                 newLine.id = n;
                                 _line_list_insert_in_list.Add(newLine);

                            }
                            else if (existing_lines[i].LinieNr > active_linenr)
                            {
                                // opdater løbende linjenumrene på alle resterende linjer
                                linenr_count++;
                                existing_lines[i].LinieNr = linenr_count;
                                _line_list_insert_in_list.Add(existing_lines[i]);
                                _ds_lines.Tables[_line_table_name].Rows[i]["LinieNr"] = linenr_count;
                                _ds_lines.Tables[_line_table_name].AcceptChanges();
                                // Each renumbered line is written on its own, keyed on the id
                                // column, right after its table changes are accepted.
                                DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", cdb.cn);
                            }

                        }

                        // opdatering og visning af linjer
                        if (!em1.AllEventsEnabled) { em1.AllEventsEnabled = true; }
                        // The dataset, binding source and grid binding are rebuilt from a fresh
                        // read of the order's lines. The grid then shows the database state,
                        // including the inserted line's stored id, rather than the locally edited
                        // table.
                        _bs_lines = new BindingSource();
                        _ds_lines = new DataSet();
                        GridLines.DataSource = null;
                        _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, cdb.da);
                        // for at få de korrekte rows ind i Griden, giver vi os desværre til at slette, da vi ikke 
                        // Altid ved hvilke felter der er de korrekte
                        if (_head_list[0].id == 0) { _dt_lines.Rows.Clear(); }
                        // The fresh table goes into a new DataSet and is bound through _bs_lines
                        // with DataMember _line_table_name, so the table read back must carry that
                        // name for the binding to find it.
                        _ds_lines.Tables.Add(_dt_lines);
                        _ds_lines.AcceptChanges();
                        _bs_lines.DataSource = _ds_lines;
                        _bs_lines.DataMember = _line_table_name;
                        GridLines.SetDataBinding(_bs_lines, "");

                        // Looks up the new line in the rebuilt grid by comparing the LinieNr cell
                        // text with _activate_this_row as strings. FirstOrDefault gives null when
                        // no row matches.
                        UltraGridRow l_row = (from r in GridLines.Rows
                                              where r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString()
                                              select r).FirstOrDefault();
                        if (l_row != null)
                        {
                            // aktivere linjen på gridden, som svare til linjenummeret 
                            if (!l_row.IsFilteredOut)
                            {
                                // A visible match is activated, selected and scrolled to the
                                // middle. The settings then pick the cell and edit mode starts:
                                // LeveringsDato when linedate_field_tab is set, else LinieType
                                // when linetype_field_tab is set, else VareNr. A match that is
                                // filtered out leaves the grid as it is.
                                l_row.Activate();
                                GridLines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(GridLines.ActiveRow);
                                if (sales_settings.linedate_field_tab)
                                {
                                    GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                    GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                }
                                else if (sales_settings.linetype_field_tab)
                                {
                                    GridLines.ActiveRow.Cells["LinieType"].Activate();
                                    GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                }
                                else
                                {
                                    GridLines.ActiveRow.Cells["VareNr"].Activate();
                                    GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                }
                            }
                        }
                        else if (GridLines.Rows.Count > 0)
                        {
                            // sidste row der falder er vores row
                            GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                            // When no row matches, the last grid row is activated and the same
                            // settings pick the cell, but the row is not scrolled and edit mode is
                            // not entered.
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



                    // samle_items shows the collected list: the earlier lines, the current line,
                    // the new line and the renumbered lines, in that order. It is rebound even
                    // when the table list or the head list was null, and in that case the list is
                    // empty.
                    if (_help_grids_visible) { samle_items.Visible = true; } else { samle_items.Visible = false; }
                    // Clearing DataSource first drops the previous binding before the new list is
                    // assigned.
                    samle_items.DataSource = null;
                    samle_items.DataSource = _line_list_insert_in_list;
                }

            }
        }

        private void insert_line_at_bottom_Click(object sender, EventArgs e)
        {
            // Adding a line at the end is left entirely to InsertNewLine.
            InsertNewLine();
        }

        private void delete_line_Click(object sender, EventArgs e)
        {
            // Deletion goes through the same path as the delete key, called with true.
            DeleteKey_Pressed(true);
        }

        /// <summary>
        /// Sorts the order's lines by date in the database, reloads the grid and reselects the line
        /// number the current line had. When rbNotDetailInvoice is checked the sort is refused with
        /// a message.
        /// </summary>
        private void sort_lines_date_Click(object sender, EventArgs e)
        {
            bool bool_val = false;
            // Parsing the string form of Checked gives back the same value, so bool_val is true
            // exactly when rbNotDetailInvoice is checked.
            bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out bool_val);
            if (!bool_val)
            {
                // Any answer other than Yes ends the click without changes.
                if (LandaroMessageBox.Show("Ønsker du at sortere linjerne efter dato?", "Sorter linjer efter dato",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (db_conn cdb = new db_conn(this.Name))
                    {
                        _runWaitForm = new WaitFormSmall();
                        try
                        {
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText(@"Sorter.. [ linjer ]..", 200);
                        int ikeyFakHvd;
                        // The head id is passed through a string into an int. If parsing fails,
                        // ikeyFakHvd is 0.
                        int.TryParse(Convert.ToString(_head_list[0].id), out ikeyFakHvd);
                        // On a failed sort the message is shown and the method returns, and the
                        // finally block still closes the wait form.
                        if (!Landaro.Functions.SalesFunctions.SortLinesOnDate(ikeyFakHvd, cdb))
                        {
                            LandaroMessageBox.Show("Sortering af linjer mislykkedes!");
                            return;
                        }
                        _runWaitForm.SetLoaderText(@"Opdater.. [ Visning ]..");

                        // Same rebuild as after an insert: a new DataSet and BindingSource filled
                        // from a fresh read of the head's lines.
                        _bs_lines = new BindingSource();
                        _ds_lines = new DataSet();
                        GridLines.DataSource = null;
                        _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, cdb.da);
                        // for at få de korrekte rows ind i Griden, giver vi os desværre til at slette, da vi ikke 
                        // Altid ved hvilke felter der er de korrekte
                        if (_head_list[0].id == 0) { _dt_lines.Rows.Clear(); }
                        _ds_lines.Tables.Add(_dt_lines);
                        _ds_lines.AcceptChanges();
                        _bs_lines.DataSource = _ds_lines;
                        _bs_lines.DataMember = _line_table_name;
                        GridLines.SetDataBinding(_bs_lines, "");

                        // Reselects the row whose LinieNr equals the number _line_list[0] held
                        // before the sort. After sorting, that number may belong to a different
                        // line.
                        UltraGridRow l_row = (from r in GridLines.Rows
                                              where r.Cells["LinieNr"].Value.ToString() == _line_list[0].LinieNr.ToString()
                                              select r).FirstOrDefault();
                        if (l_row != null)
                        {
                            // aktivere linjen på gridden, som svare til linjenummeret 
                            if (!l_row.IsFilteredOut)
                            {
                                // Unlike the insert handler, the cell chosen by the settings is
                                // only activated and selected here. Edit mode is not entered.
                                l_row.Activate();
                                GridLines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(GridLines.ActiveRow);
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
                            // sidste row der falder er vores row
                            GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                            // With no matching row, the last grid row is activated instead and the
                            // same settings pick its cell.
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
                        // The success text is reached only when both the sort and the reload
                        // finished without returning.
                        _runWaitForm.SetLoaderText(@"Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                        }
                        finally
                        {
                        // The wait form is closed and disposed whether or not the sort and reload
                        // finish. It is created after the confirmation, so a No answer never shows it.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        }
                    }
                }
            }
            else
            {
                LandaroMessageBox.Show("Sortering af linjer, kan ikke ændres på en (enkelt linje faktura)");
            }


        }

        /// <summary>
        /// Asks for confirmation, sorts the lines in the database with
        /// SortLinesOnTextProductService, then rebinds the grid. Unlike the date sort, it has no
        /// rbNotDetailInvoice check, and no row is activated after the reload.
        /// </summary>
        private void sort_lines_type_01_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Ønsker du at sortere linjerne efter tekst/vare/ydelser?", "Sorter linjer efter tekst/vare/ydelser",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (db_conn cdb = new db_conn(this.Name))
                {
                    // Each exit closes and disposes the wait form itself: the failure branch
                    // before showing its message, and the success path at its end.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText(@"Sorter.. [ linjer ]..", 200);
                    int ikeyFakHvd;
                    // A failed parse of the head id leaves ikeyFakHvd at 0, which is what the sort
                    // then receives.
                    int.TryParse(Convert.ToString(_head_list[0].id), out ikeyFakHvd);
                    if (!Landaro.Functions.SalesFunctions.SortLinesOnTextProductService(ikeyFakHvd, cdb))
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        LandaroMessageBox.Show("Sortering af linjer mislykkedes!");
                        return;
                    }
                    _runWaitForm.SetLoaderText(@"Opdater.. [ Visning ]..");

                    // The rebuild mirrors the other handlers: a new DataSet and BindingSource from
                    // a fresh read, with rows cleared when the head id is 0.
                    _bs_lines = new BindingSource();
                    _ds_lines = new DataSet();
                    GridLines.DataSource = null;
                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, cdb.da);
                    // for at få de korrekte rows ind i Griden, giver vi os desværre til at slette, da vi ikke 
                    // Altid ved hvilke felter der er de korrekte
                    if (_head_list[0].id == 0) { _dt_lines.Rows.Clear(); }
                    _ds_lines.Tables.Add(_dt_lines);
                    _ds_lines.AcceptChanges();
                    _bs_lines.DataSource = _ds_lines;
                    _bs_lines.DataMember = _line_table_name;
                    GridLines.SetDataBinding(_bs_lines, "");

                    _runWaitForm.SetLoaderText(@"Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Same flow as sort_lines_type_01_Click, but the database sort is done by
        /// SortLinesOnTextServiceProduct.
        /// </summary>
        private void sort_lines_type_02_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Ønsker du at sortere linjerne efter tekst/ydelser/vare?", "Sorter linjer efter tekst/ydelser/vare",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (db_conn cdb = new db_conn(this.Name))
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText(@"Sorter.. [ linjer ]..", 200);
                    int ikeyFakHvd;
                    int.TryParse(Convert.ToString(_head_list[0].id), out ikeyFakHvd);
                    if (!Landaro.Functions.SalesFunctions.SortLinesOnTextServiceProduct(ikeyFakHvd, cdb))
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        LandaroMessageBox.Show("Sortering af linjer mislykkedes!");
                        return;
                    }
                    _runWaitForm.SetLoaderText(@"Opdater.. [ Visning ]..");

                    // As in the other sort handlers, the grid is rebound from the database and no
                    // row is activated afterwards.
                    _bs_lines = new BindingSource();
                    _ds_lines = new DataSet();
                    GridLines.DataSource = null;
                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, cdb.da);
                    // for at få de korrekte rows ind i Griden, giver vi os desværre til at slette, da vi ikke 
                    // Altid ved hvilke felter der er de korrekte
                    if (_head_list[0].id == 0) { _dt_lines.Rows.Clear(); }
                    _ds_lines.Tables.Add(_dt_lines);
                    _ds_lines.AcceptChanges();
                    _bs_lines.DataSource = _ds_lines;
                    _bs_lines.DataMember = _line_table_name;
                    GridLines.SetDataBinding(_bs_lines, "");

                    _runWaitForm.SetLoaderText(@"Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }

        private void collect_lines_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves order lines to an inventory location chosen in a dialog, either every line or only
        /// the lines whose Varetype matches a chosen kind, and moves the matching inventory
        /// transaction with each line. It does nothing without both the Warehouses and
        /// SalesOrderflow licenses, or when the order has no lines.
        /// </summary>
        private void change_location_Click(object sender, EventArgs e)
        {
            // When rbNotDetailInvoice is checked the function is refused with a warning before
            // anything is read.
            if (rbNotDetailInvoice.Checked)
            {
                LandaroMessageBox.Show("Denne funktion er ikke mulig, på 1.linje/fastpris faktura!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!rbNotDetailInvoice.Checked)
            {
                bool do_save_line = false;

                if (LicenseUtils.Warehouses && LicenseUtils.SalesOrderflow)
                {
                    int new_locat_id = 0;
                    change_item_type what_to_change = change_item_type.Alle;
                    List<sales_head_data> header_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                    List<sales_line_data> linelist = null;
                    // linelist is built from the bound table and edited in memory. It is copied
                    // back into the table only after the loop, and only if some line changed.
                    linelist = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
                    if (linelist.Count > 0)
                    {
                        Landaro.Functions.prompt.change_to_location_on_lines frmchangeloc = new Landaro.Functions.prompt.change_to_location_on_lines();
                        // The dialog gets a copy of the form's location table, so whatever it does
                        // with those rows leaves _dt_inven_locations unchanged.
                        frmchangeloc._dt_all_locations = _dt_inven_locations.Copy();
                        if (frmchangeloc.ShowDialog() == DialogResult.OK)
                        {
                            using (db_conn cdb = new db_conn(this.Name))
                            {
                                what_to_change = Landaro.Utilities.change_item_type.Alle;
                                int read_val = 0;
                                // The item-type combo value is parsed as an int, and a failed
                                // parse leaves 0. The same number is cast to change_item_type for
                                // the all-or-filtered decision and mapped to LagerVareTyper for
                                // the filter.
                                int.TryParse(frmchangeloc.cb_item_type.Value.ToString(), out read_val);
                                what_to_change = (change_item_type)read_val;
                                LagerVareTyper lagertype = LagerVareTyper.Vare;
                                lagertype = LagerVareTyper.Vare;
                                // Mapping: 0 and 1 give Vare, 2 gives Ydelse, 3 Varegruppe, 4
                                // Ydelsegruppe, and anything else Vare. lagertype is only used
                                // when what_to_change is not Alle.
                                switch (read_val)
                                {
                                    case 0:
                                        lagertype = LagerVareTyper.Vare;
                                        break;
                                    case 1:
                                        lagertype = LagerVareTyper.Vare;
                                        break;
                                    case 2:
                                        lagertype = LagerVareTyper.Ydelse;
                                        break;
                                    case 3:
                                        lagertype = LagerVareTyper.Varegruppe;
                                        break;
                                    case 4:
                                        lagertype = LagerVareTyper.Ydelsegruppe;
                                        break;
                                    default:
                                        lagertype = LagerVareTyper.Vare;
                                        break;
                                }


                                new_locat_id = 0;
                                // A failed parse of the target location leaves new_locat_id at 0,
                                // and that value is then written as the location.
                                int.TryParse(frmchangeloc.cb_to_location.Value.ToString(), out new_locat_id);
                                // A second confirmation is required, and answering No leaves every
                                // line and transaction as it was.
                                if (LandaroMessageBox.Show("Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?",
                                   "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    _runWaitForm = new WaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.SetLoaderText(@"Retter linjer... [ Salgsmodul ]..", 50);
                                    // Starts true and is cleared only by a failed copy or a failed
                                    // row update, so it also stays true when no line matched.
                                    bool lines_saved = true;
                                    try
                                    {
                                    long identification_id = 0;

                                    int process_count_rows = -1;
                                    // Lines are walked from last to first while process_count_rows
                                    // counts up, so the progress reads 1/N, 2/N and so on.
                                    // Example: with 3 lines, i runs 2, 1, 0 and the text shows
                                    // 1/3, 2/3, 3/3.
                                    for (int i = linelist.Count - 1; i >= 0; i--)
                                    {
                                        process_count_rows++;
                                        _runWaitForm.SetLoaderText(@"Tjekker og ændre - [ Behandler Linje " + (process_count_rows + 1).ToString() + @"/" + linelist.Count.ToString() + @"].." );
                                        if (what_to_change == Landaro.Utilities.change_item_type.Alle)
                                        {
                                            int prod_type_read = 0;
                                            if (linelist[i].Varetype.HasValue)
                                            {
                                                int.TryParse(linelist[i].Varetype.ToString(), out prod_type_read);
                                            }
                                            // With Alle every line gets the new location, whatever
                                            // its Varetype.
                                            linelist[i].Lokation = new_locat_id.ToString();
                                            do_save_line = true;
                                            string varenr = linelist[i].VareNr;

                                            identification_id = 0;
                                            if (linelist[i].identification_id.HasValue)
                                            {
                                                long.TryParse(linelist[i].identification_id.ToString(), out identification_id);
                                            }
                                            // The inventory transaction is moved only when the
                                            // line has an identification_id above zero and a
                                            // non-empty VareNr.
                                            if (identification_id > 0 && varenr != "")
                                            {
                                                _dt_inven_transact.Clear();
                                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(cdb.da, identification_id);
                                                // Only an identification_id that resolves to exactly
                                                // one transaction is changed. With zero or several
                                                // matches the line's location still changes but no
                                                // transaction is touched. After the update, the
                                                // inventory sum for that product is recalculated
                                                // from its transactions.
                                                if (_dt_inven_transact.Rows.Count == 1)
                                                {
                                                    // der skal kun det at blive ændret
                                                    _dt_inven_transact.Rows[0]["location_id"] = new_locat_id;
                                                    DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", cdb.cn);
                                                    Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(varenr, cdb.da);
                                                }

                                            }
                                        }
                                        else if (what_to_change != Landaro.Utilities.change_item_type.Alle)
                                        {
                                            // vi gør kun hvis varetype passer
                                            int prod_type_read = 0;
                                            // A line without Varetype counts as 0 here and is
                                            // compared with the int value of lagertype.
                                            if (linelist[i].Varetype.HasValue)
                                            {
                                                int.TryParse(linelist[i].Varetype.ToString(), out prod_type_read);
                                            }
                                            // Only matching lines are changed, and the transaction
                                            // handling that follows is the same as in the Alle
                                            // branch.
                                            if (prod_type_read == (int)lagertype)
                                            {
                                                linelist[i].Lokation = new_locat_id.ToString();
                                                do_save_line = true;
                                                string varenr = linelist[i].VareNr;

                                                identification_id = 0;
                                                if (linelist[i].identification_id.HasValue)
                                                {
                                                    long.TryParse(linelist[i].identification_id.ToString(), out identification_id);
                                                }
                                                if (identification_id > 0 && varenr != "")
                                                {
                                                    _dt_inven_transact.Clear();
                                                    _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(cdb.da, identification_id);
                                                    if (_dt_inven_transact.Rows.Count == 1)
                                                    {
                                                        // der skal kun det at blive ændret
                                                        _dt_inven_transact.Rows[0]["location_id"] = new_locat_id;
                                                        DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", cdb.cn);
                                                        Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(varenr, cdb.da);
                                                    }

                                                }
                                            }
                                        }

                                    }

                                    // til sidst gemme vi det
                                    if (do_save_line)
                                    {
                                        // Grid events are off while the edited list is written
                                        // into the bound table and every row is saved.
                                        Infragistics.Win.UltraWinGrid.GridEventManager em1 = GridLines.EventManager;
                                        if (em1.AllEventsEnabled) { em1.AllEventsEnabled = false; }

                                        // opdatere datatabel med lines listen i given type.
                                        if (list_converter.set_datatable_from_sales_line_list(linelist, _ds_lines.Tables[_line_table_name]))
                                        {
                                            // her opdatere vi datatabellens linjer
                                            for (int i = _ds_lines.Tables[_line_table_name].Rows.Count - 1; i >= 0; i--)
                                            {
                                                // Every table row is written from last to first,
                                                // changed or not. A DoUpdate_WOC result of 0 marks
                                                // the save as failed, but the loop continues with
                                                // the remaining rows. If copying the list into the
                                                // table fails, nothing is written and the save
                                                // counts as failed.
                                                _runWaitForm.SetLoaderText(@"Gemmer - [ Behandler Linje " + (i + 1).ToString() + @"/" + _ds_lines.Tables[_line_table_name].Rows.Count.ToString() + @"].." );
                                                if (DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", cdb.cn) == 0) lines_saved = false;
                                            }
                                        }
                                        else
                                            lines_saved = false;
                                        // Events are switched back on whether or not the save
                                        // succeeded.
                                        if (!em1.AllEventsEnabled) { em1.AllEventsEnabled = true; }

                                    }

                                    // The success text appears only when every write succeeded, or
                                    // when no line needed saving.
                                    if (lines_saved)
                                        _runWaitForm.SetLoaderText(@"Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                    }
                                    finally
                                    {
                                        // Closing in finally removes the wait form even if a write
                                        // throws.
                                        _runWaitForm.CloseWaitForm(200);
                                        _runWaitForm.Dispose();
                                    }
                                    // The failure warning is shown only after the wait form has
                                    // closed.
                                    if (!lines_saved)
                                        LandaroMessageBox.Show("Linjerne kunne ikke gemmes!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                        }

                        // The dialog is disposed after both OK and cancel, once any changes are
                        // done.
                        frmchangeloc.Dispose();
                    }

                }

            }

        }

        #endregion


    }
}
