/*
 * Event handlers of the sales order form that reorder the order's lines and move them to another
 * stock location. Each sort handler asks for confirmation and opens a connection. It shows the
 * wait form held in _runWaitForm, calls one SalesFunctions sort routine with the head id from
 * _head_list[0], then reloads the lines into fresh _dt_lines, _ds_lines and _bs_lines objects and
 * rebinds GridLines to them. Only the date sort then reselects a row and column. The location
 * change converts the bound lines to a list and rewrites each chosen line's Lokation. It moves the
 * matching inventory transaction and recalculates the product's inventory, then writes the list
 * back into the bound table and saves it row by row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities;
using ToolLib;


namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Sorts the lines by date, but only when rbNotDetailInvoice is unchecked. Afterwards it
        /// tries to reactivate the grid row whose LinieNr equals that of _line_list[0], so the user
        /// keeps their place after reordering.
        /// </summary>
        private void sort_lines_date_Click(object sender, EventArgs e)
        {
            bool isMic = false;
            // Checked.ToString() yields "True" or "False", which TryParse always accepts, so isMic
            // simply mirrors rbNotDetailInvoice.Checked.
            bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out isMic);

            if (!isMic)
            {
                if (MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter dato?", "Sorter linjer efter dato",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The one connection serves both the sort and the reload, and the using block
                    // disposes it after the wait form's finally has run.
                    using (Landaro.DAL.db_conn cs = new Landaro.DAL.db_conn(this.Name))
                    {
                        // The wait form is stored in a field that every handler in this form
                        // overwrites, so only one wait form is expected at a time.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        try
                        {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName,
                            @"Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                        int fak_hvd_id = 0;
                        // The head id goes through a string; if it cannot be parsed, fak_hvd_id
                        // stays 0 and the sort runs against head id 0.
                        int.TryParse(Convert.ToString(_head_list[0].id), out fak_hvd_id);

                        Landaro.Functions.SalesFunctions.SortLinesOnDate(fak_hvd_id, cs);
                        _runWaitForm.settext1("Opdater.. [ Visning ]..");

                        //get updated lines..
                        _bs_lines = new BindingSource();
                        // A new DataSet is needed each time because a DataTable can belong to only
                        // one DataSet at a time.
                        _ds_lines = new DataSet();

                        // Unbinding first means the grid no longer refers to the old DataSet while
                        // _dt_lines is replaced.
                        GridLines.DataSource = null;
                        // The reload uses _head_list[0].id directly, not the parsed fak_hvd_id, so
                        // both calls must agree on the same head.
                        _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, cs.da);

                        if (_head_list[0].id == 0)    //new order.. no linjes.. created..
                        {
                            _dt_lines.Rows.Clear();
                        }
                        _ds_lines.Tables.Add(_dt_lines);
                        // AcceptChanges marks every loaded row as Unchanged, so later row-by-row
                        // updates do not treat the freshly read rows as pending inserts.
                        _ds_lines.AcceptChanges();

                        _bs_lines.DataSource = _ds_lines;
                        // The binding resolves the table by name, so the table returned by the
                        // reload must be named _line_table_name or binding fails.
                        _bs_lines.DataMember = _line_table_name;
                        GridLines.SetDataBinding(_bs_lines, "");

                        // Matching compares LinieNr as strings on both sides. After sorting, the
                        // same line number can sit at a different position, so this finds the line
                        // rather than the old row index.
                        UltraGridRow foundRow = GridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _line_list[0].LinieNr.ToString());
                        if (foundRow != null)
                        {
                            // A row hidden by a grid filter is found but left inactive, and then
                            // nothing is selected at all.
                            if (!foundRow.IsFilteredOut)
                            {
                                foundRow.Activate();
                                GridLines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(GridLines.ActiveRow);

                                // The column to focus is chosen in fixed priority. The delivery
                                // date comes first if that setting is on, else the line type, else
                                // VareNr. The not-found branch below repeats the same rule.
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

                            }
                        }
                        else
                        {
                            // When no row has the remembered LinieNr, the last row is activated
                            // instead, but the row itself is not marked Selected. An empty grid
                            // gets no activation.
                            if (GridLines.Rows.Count > 0)
                            {
                                GridLines.Rows[GridLines.Rows.Count - 1].Activate();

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
                            }

                        }


                        _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                        }
                        finally
                        {
                        // The wait form is closed and disposed whether or not the sort and
                        // reload finish.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Sortering af linjer, kan ikke ændres på en (enkelt linje faktura)");
            }
        }
        /// <summary>
        /// Sorts the lines by text, product and service through SortLinesOnTextProductService. It
        /// then reloads and rebinds exactly as the date sort does, but it leaves the active row to
        /// the grid and does not check rbNotDetailInvoice.
        /// </summary>
        private void sort_lines_type_01_Click(object sender, System.EventArgs e)
        {
            if (MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter tekst/vare/ydelser?", "Sorter linjer efter tekst/vare/ydelser",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (Landaro.DAL.db_conn cs = new Landaro.DAL.db_conn(this.Name))
                {
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName,
                        @"Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                    int fak_hvd_id = 0;
                    // As in the date sort, an unparsable head id leaves fak_hvd_id at 0.
                    int.TryParse(Convert.ToString(_head_list[0].id), out fak_hvd_id);

                    Landaro.Functions.SalesFunctions.SortLinesOnTextProductService(fak_hvd_id, cs);
                    _runWaitForm.settext1("Opdater.. [ Visning ]..");

                    //get updated lines..
                    _bs_lines = new BindingSource();
                    _ds_lines = new DataSet();

                    GridLines.DataSource = null;
                    // The reload reads lines by _head_list[0].id; for id 0 the rows are cleared
                    // below, so a new order shows an empty grid.
                    _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, cs.da);

                    if (_head_list[0].id == 0)    //new order.. no linjes.. created..
                    {
                        _dt_lines.Rows.Clear();
                    }
                    _ds_lines.Tables.Add(_dt_lines);
                    // The loaded rows become Unchanged here, so only later edits count as changes
                    // for saving.
                    _ds_lines.AcceptChanges();

                    _bs_lines.DataSource = _ds_lines;
                    _bs_lines.DataMember = _line_table_name;
                    // Rebinding to the new BindingSource replaces the grid's rows, so any previous
                    // active row or selection is not kept.
                    GridLines.SetDataBinding(_bs_lines, "");



                    _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }
        /// <summary>
        /// Same flow as the text/product/service sort, but it calls SortLinesOnTextServiceProduct,
        /// which is named for services before products. No row is reselected afterwards.
        /// </summary>
        private void sort_lines_type_02_Click(object sender, System.EventArgs e)
        {
            if (MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter tekst/ydelser/vare?", "Sorter linjer efter tekst/ydelser/vare",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (Landaro.DAL.db_conn cs = new Landaro.DAL.db_conn(this.Name))
                {
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName,
                        @"Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                    int fak_hvd_id = 0;
                    // fak_hvd_id falls back to 0 when the head id cannot be parsed.
                    int.TryParse(Convert.ToString(_head_list[0].id), out fak_hvd_id);

                    Landaro.Functions.SalesFunctions.SortLinesOnTextServiceProduct(fak_hvd_id, cs);
                    _runWaitForm.settext1("Opdater.. [ Visning ]..");

                    //get updated lines..
                    _bs_lines = new BindingSource();
                    _ds_lines = new DataSet();

                    GridLines.DataSource = null;
                    _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, cs.da);

                    if (_head_list[0].id == 0)    //new order.. no linjes.. created..
                    {
                        _dt_lines.Rows.Clear();
                    }
                    _ds_lines.Tables.Add(_dt_lines);
                    // AcceptChanges after adding keeps the rebound table free of pending changes.
                    _ds_lines.AcceptChanges();

                    _bs_lines.DataSource = _ds_lines;
                    _bs_lines.DataMember = _line_table_name;
                    // The grid binds to the BindingSource with an empty member, because the table
                    // is already chosen through _bs_lines.DataMember.
                    GridLines.SetDataBinding(_bs_lines, "");



                    _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }

        private void collect_lines_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Moves lines to the location picked in a dialog, either all lines or only those whose
        /// stock type matches the picked type. It writes the change to the lines table and to each
        /// line's single inventory transaction. It does nothing on a single-line or fixed-price
        /// invoice, and does nothing silently unless both the ModMultiStore and ModDebOrder
        /// licenses are active.
        /// </summary>
        private void change_location_Click(object sender, EventArgs e)
        {
            if (rbNotDetailInvoice.Checked)
            {
                MessageBoxLandaroUtil.Show("Advarsel!", "Denne funktion er ikke mulig, på 1.linje/fastpris faktura!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (!rbNotDetailInvoice.Checked)
            {
                bool isUpd = false;
                if (LicenseUtils.ModMultiStore && LicenseUtils.ModDebOrder)
                {
                    int location_from_id = 0;
                    change_item_type type_id = 0;
                    List<sales_head_data> _list_head = null;
                    _list_head = Landaro.Utilities.list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);   //converted to get the line order no..

                    List<sales_line_data> _list_line = null;
                    // The line list is built from the bound table so each line can be edited as an
                    // object. Only at the end is the list copied back into _ds_lines through
                    // set_datatable_from_sales_line_list.
                    _list_line = Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);   //converted to get the line order no..

                    // With no lines, the dialog is never shown.
                    if (_list_line.Count > 0)
                    {
                        Landaro.Functions.prompt.change_to_location_on_lines f = new Landaro.Functions.prompt.change_to_location_on_lines();
                        // The dialog gets its own copy of the location table, so anything it does
                        // to its rows leaves _dt_inven_locations unchanged.
                        f._dt_all_locations = _dt_inven_locations.Copy();
                        DialogResult fdialog = f.ShowDialog();
                        if (fdialog == DialogResult.OK)
                        {
                            using (Landaro.DAL.db_conn cs = new Landaro.DAL.db_conn(this.Name))
                            {
                                type_id = 0;
                                int type_id_int = 0;
                                // If the combo has no value, Convert.ToString gives an empty
                                // string, TryParse fails and type_id_int becomes 0. The same int
                                // is then cast to change_item_type and used by the switch.
                                int.TryParse(Convert.ToString(f.cb_item_type.Value), out type_id_int);
                                type_id = (change_item_type)type_id_int;

                                Landaro.Utilities.LagerVareTyper line_item_type = 0;
                                line_item_type = LagerVareTyper.Ingen;
                                // This maps the dialog's type choice to a stock type for
                                // comparison with each line's Varetype. Choices 0 and 1 both map
                                // to Ingen. For example, a choice of 3 gives Dropship, so in the
                                // type-based branch only lines whose Varetype casts to Dropship
                                // are moved.
                                switch (type_id_int)
                                {
                                    case 0:
                                        line_item_type = LagerVareTyper.Ingen;    // 0 - Ingen                             
                                        break;
                                    case 1:
                                        line_item_type = LagerVareTyper.Ingen;    // 0 - Ingen    
                                        break;
                                    case 2:
                                        line_item_type = LagerVareTyper.LagerVarer;    // 1 - Lagervarer
                                        break;
                                    case 3:
                                        line_item_type = LagerVareTyper.Dropship;    // 4 - Dropship
                                        break;
                                    case 4:
                                        line_item_type = LagerVareTyper.KontantSalg;    // 5 - Kontant salg
                                        break;
                                    default:
                                        line_item_type = LagerVareTyper.Ingen;
                                        break;
                                }

                                location_from_id = 0;
                                // Despite its name, location_from_id holds the target location
                                // taken from cb_to_location; an empty or non-numeric value leaves
                                // it 0.
                                int.TryParse(Convert.ToString(f.cb_to_location.Value), out location_from_id);

                                if (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                                    // lines_saved starts true, so if no line qualifies and nothing
                                    // is written, the run still ends with the success text.
                                    bool lines_saved = true;
                                    _runWaitForm.Show();
                                    _runWaitForm.Apptext(Application.ProductName,
                                        @"Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);
                                    _runWaitForm.settext1("Retter linjer... [ Salgsmodul ]..", 50);

                                    long inven_trans_id = 0;

                                    int row_id;
                                    row_id = -1;
                                    // Lines are walked from last to first while row_id counts up
                                    // for the progress text. With 3 lines, i_line 2 shows "1/3"
                                    // and i_line 0 shows "3/3".
                                    for (int i_line = _list_line.Count - 1; i_line >= 0; i_line--)
                                    {
                                        row_id = row_id + 1;
                                        _runWaitForm.settext1("Tjekker og ændre - [ Behandler Linje " + (row_id + 1).ToString() + "/" + _list_line.Count.ToString() + "]..");

                                        // In this branch every line gets the new location whatever
                                        // its Varetype.
                                        if (type_id == change_item_type.Alle)
                                        {
                                            int VareType = 0;
                                            // A null or non-numeric Varetype leaves VareType 0,
                                            // and the cast to LagerVareTyper is made without
                                            // checking that the value is defined.
                                            if (_list_line[i_line].Varetype != null) int.TryParse(Convert.ToString(_list_line[i_line].Varetype), out VareType);

                                            Landaro.Utilities.LagerVareTyper __line_type = LagerVareTyper.Ingen;
                                            __line_type = (Landaro.Utilities.LagerVareTyper)VareType;

                                            // Lokation is changed only on the in-memory list item,
                                            // and reaches the table when the list is written back
                                            // after the loop.
                                            _list_line[i_line].Lokation = location_from_id.ToString();

                                            isUpd = true;
                                            string lin_vareNr = _list_line[i_line].VareNr;

                                            inven_trans_id = 0;
                                            if (_list_line[i_line].identification_id != null) long.TryParse(Convert.ToString(_list_line[i_line].identification_id), out inven_trans_id);
                                            // Only lines with a positive identification_id and a
                                            // non-empty VareNr touch inventory. Other lines still
                                            // get the new Lokation.
                                            if (inven_trans_id > 0 && lin_vareNr != "")
                                            {
                                                _dt_inven_transact.Clear();
                                                _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(cs.da, inven_trans_id);

                                                // The transaction is changed only when exactly one
                                                // row matches; with none or several, the inventory
                                                // stays as it was while the line still shows the new
                                                // location.
                                                if (_dt_inven_transact.Rows.Count == 1)
                                                {
                                                    _dt_inven_transact.Rows[0]["location_id"] = location_from_id;   //new location id..

                                                    // The changed transaction row is saved through
                                                    // DoUpdate_WOC with "id" as key column, using the
                                                    // same argument pattern as the per-row line save
                                                    // further down.
                                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", cs.cn);

                                                    //make inventory calculation..
                                                    Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(lin_vareNr, cs.da, false, false);
                                                }
                                            }

                                        }
                                        else
                                        {   //line type based..   true, if the line type is the same then..     
                                            if (type_id != change_item_type.Alle)
                                            {

                                                int VareType = 0;
                                                if (_list_line[i_line].Varetype != null) int.TryParse(Convert.ToString(_list_line[i_line].Varetype), out VareType);

                                                Landaro.Utilities.LagerVareTyper __line_type = LagerVareTyper.Ingen;
                                                __line_type = (Landaro.Utilities.LagerVareTyper)VareType;

                                                // A line is moved only when its cast Varetype equals
                                                // the stock type chosen through the switch above;
                                                // all other lines are left unchanged.
                                                if (__line_type == line_item_type)
                                                {
                                                    _list_line[i_line].Lokation = location_from_id.ToString();
                                                    isUpd = true;
                                                    string lin_vareNr = _list_line[i_line].VareNr;

                                                    inven_trans_id = 0;
                                                    if (_list_line[i_line].identification_id != null) long.TryParse(Convert.ToString(_list_line[i_line].identification_id), out inven_trans_id);
                                                    // The same guards apply as in the all-lines branch:
                                                    // a positive identification_id and a non-empty
                                                    // VareNr.
                                                    if (inven_trans_id > 0 && lin_vareNr != "")
                                                    {
                                                        _dt_inven_transact.Clear();
                                                        _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(cs.da, inven_trans_id);

                                                        // Again, only a single matching transaction row is
                                                        // moved and saved.
                                                        if (_dt_inven_transact.Rows.Count == 1)
                                                        {
                                                            _dt_inven_transact.Rows[0]["location_id"] = location_from_id;   //new location id..

                                                            // The inventory recalculation that follows runs once
                                                            // per moved line, so a product that appears on
                                                            // several moved lines is recalculated several times.
                                                            ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", cs.cn);

                                                            //make inventory calculation..
                                                            Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(lin_vareNr, cs.da, false, false);
                                                        }
                                                    }

                                                }

                                            }
                                        }
                                    }

                                    //update line information.. 

                                    if (isUpd)  //er der noget der er blevet opdateret.. så opdaterer vi ordren..
                                    {
                                        // Grid events are switched off while the bound table is
                                        // rewritten, so the grid's event handlers do not fire for
                                        // every changed row.
                                        Infragistics.Win.UltraWinGrid.GridEventManager oEventMgr = GridLines.EventManager;
                                        if (oEventMgr.AllEventsEnabled)
                                        {
                                            oEventMgr.AllEventsEnabled = false;
                                        }

                                        // Rows are saved only when this returns true; a false
                                        // result counts as a failed save, and nothing is written.
                                        bool is_empty = Landaro.Utilities.list_converter.set_datatable_from_sales_line_list(_list_line, _ds_lines.Tables[_line_table_name]);
                                        if (is_empty)
                                        {
                                            for (int i = _ds_lines.Tables[_line_table_name].Rows.Count - 1; i >= 0; i--)
                                            {
                                                _runWaitForm.settext1("Gemmer - [ Behandler Linje " + (i + 1).ToString() + "/" + _ds_lines.Tables[_line_table_name].Rows.Count.ToString() + "]..");
                                                // Each row is saved on its own, last row first. A
                                                // zero result marks the save as failed, but the loop
                                                // still goes on to the remaining rows.
                                                int cr = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", cs.cn);
                                                if (cr == 0) lines_saved = false;
                                            }
                                        }
                                        else
                                            lines_saved = false;

                                        if (!oEventMgr.AllEventsEnabled)
                                        {
                                            oEventMgr.AllEventsEnabled = true;
                                        }

                                    }

                                    // The success text appears only when every row saved. The
                                    // warning comes after the wait form is closed and disposed, so
                                    // it is the only window left open.
                                    if (lines_saved)
                                        _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                    if (!lines_saved)
                                        MessageBoxLandaroUtil.Show("Advarsel!", "Linjerne kunne ikke gemmes!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                }
                            }
                        }
                        // The dialog is disposed whether it returned OK or not, but only on the
                        // path where the lines list was non-empty.
                        f.Dispose();
                    }
                }
            }
        }
    }
}
