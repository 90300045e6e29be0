/*
 * Changes the quantity of a single production order head and carries that change through its
 * serial numbers, its line quantities and its inventory transactions, then saves everything inside
 * one tracked SQL transaction. The handler works on shared form state: it rebuilds _line_list from
 * the _ds_lines table, edits _head_list[0], and fills _serie_no_list and list_inven_transactions
 * before any write. Only after a commit does it write back the product's serial counter,
 * recalculate inventory sums and call IndlaesBilag. Deleting a line removes the database row
 * first, then its inventory transactions, then the grid row, and finally recalculates totals and
 * moves the selection. Cell validation stores its verdict in _cell_is_ok as well as returning it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities;

using Landaro.DAL;

namespace Landaro.Produktion
{
    public partial class mps_table_form : Form 
    {
        /// <summary>
        /// Does anything only when exactly one head is loaded. With zero or several heads, a
        /// cancelled prompt, text that does not parse, or an unchanged quantity, nothing is written
        /// to the database.
        /// </summary>
        private void bu_quantity_edit_Click(object sender, EventArgs e)
        {
            // Sign applied to each line's inventory transaction below, so lines post the opposite
            // sign of the head; for example a head quantity of 10 with quantity_one 2 gives a line
            // transaction quantity of -20.
            var rate = -1;
            if (_head_list.Count() == 1)
            {
                FaerdigmeldStyklistePrompt frm = new FaerdigmeldStyklistePrompt();
                decimal org_qty = (decimal)_head_list[0].quantity;
                decimal qty = (decimal)_head_list[0].quantity;

                bool chg = false;

                DataTable dt_products = new DataTable();
                Utilities.table_entries.Item_Entrie iE = new Utilities.table_entries.Item_Entrie();

                string item_entrie = "";

                // The "##,###" custom format shows a zero quantity as empty text, which then fails
                // the parse and returns. It also rounds fractions away, so an untouched 2.5 shows
                // as 3 and comes back as 3.
                frm.tbAntalFaerdig.Text = org_qty.ToString("##,###");
                // The location picker and its label are hidden; this handler reads only the
                // quantity field.
                frm.cbLokation.Visible = false;
                frm.l_location.Visible = false;
                DialogResult res = frm.ShowDialog();
                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    // If the text does not parse, nothing is changed. The "##,###" format shown
                    // in the prompt uses group separators, and these must parse back under the
                    // current culture.
                    if (!decimal.TryParse(frm.tbAntalFaerdig.Text, out qty)) return;

                    _line_list = new List<Utilities.Enities.mps_class.mps_line>();

                    // The line list is rebuilt from the current rows of the lines table each time,
                    // so the quantity update below works on what the data set holds now; the list
                    // created on the previous line is replaced at once.
                    _line_list = Utilities.list_converter.make_mps_line_list_from_table(_ds_lines.Tables[_line_table_name]);
                    if (qty != org_qty)
                    {
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            // Serial numbers are stored on the head as one '|'-separated string
                            // and split here so entries can be appended or trimmed per unit; for
                            // example "A-1|A-2|A-3" gives count 3.
                            _serie_no_list = new List<string>();

                            int count = 0;
                            // A null serial_number leaves count at 0; an empty string also gives 0
                            // because nothing is added to the list before counting.
                            if (_head_list[0].serial_number != null)
                            {
                                if (_head_list[0].serial_number != "")
                                {
                                    string s2_tmp = _head_list[0].serial_number;
                                    char[] delimiters = "|".ToCharArray();
                                    string[] s_lst = s2_tmp.Split(delimiters);
                                    foreach (string l in s_lst)
                                    {
                                        _serie_no_list.Add(l);
                                    }
                                }
                                count = _serie_no_list.Count();
                            }

                            // Serial numbers are adjusted only when the head already has some; a
                            // head without any keeps none and chg stays false.
                            if (count > 0)
                            {
                                // count is an int compared with the decimal qty, so a fractional
                                // quantity such as 3.5 against count 3 takes the "fewer than qty"
                                // branch.
                                if (count != qty)
                                {
                                    if (count < qty)
                                    {

                                        dt_products = new DataTable();
                                        // The product row is kept in dt_products so that the
                                        // advanced counter can be written back to it after the
                                        // commit.
                                        dt_products = db_products_func.get_product_by_product_no(_head_list[0].item_number, true, conn.da);
                                        // Only a single matching product row supplies a counter;
                                        // zero or several rows leave the serial list unchanged and
                                        // chg false.
                                        if (dt_products.Rows.Count == 1)
                                        {
                                            item_entrie = "";
                                            // A DBNull entrie is read as an empty string before it
                                            // is parsed into iE.
                                            if (dt_products.Rows[0]["entrie"] != DBNull.Value) { item_entrie = dt_products.Rows[0]["entrie"].ToString(); }
                                            iE = new Utilities.table_entries.Item_Entrie();

                                            iE = Utilities.table_entries.item_entrie.get_entrie(item_entrie);

                                            int qty1 = 0;

                                            // The cast truncates, so qty_diff counts whole units
                                            // only; qty 5.9 with count 3 gives qty1 5 and qty_diff
                                            // 2.
                                            qty1 = (int)qty;
                                            int qty_diff = qty1 - count;

                                            own_serie_no_type von_serie_type = own_serie_no_type.GenOwnSerieTypeOne;
                                            // The numbering scheme is a global setting cast to the
                                            // enum; a value outside the four handled cases falls
                                            // to default and leaves chg false.
                                            von_serie_type = (own_serie_no_type)Parameters.mps_settings.own_serie_type;

                                            string item_no = _head_list[0].item_number;
                                            switch (von_serie_type)
                                            {
                                                // Plain scheme: item number, a dash and the counter.
                                                // Example: item "K10", counter 7, qty_diff 2 adds
                                                // "K10-7" and "K10-8" and leaves the counter at 9.
                                                case own_serie_no_type.GenOwnSerieTypeOne:

                                                    // A counter of 0 is lifted to 1 so numbering starts
                                                    // at 1; the same check is repeated inside the loop
                                                    // for each unit.
                                                    if (iE.serie_no_counter == 0) { iE.serie_no_counter = iE.serie_no_counter + 1; }
                                                    var prefix01 = item_no + "-";
                                                    for (int x = 0; x < qty_diff; x++)
                                                    {
                                                        if (iE.serie_no_counter == 0) { iE.serie_no_counter = iE.serie_no_counter + 1; }
                                                        _serie_no_list.Add(prefix01 + iE.serie_no_counter);
                                                        iE.serie_no_counter = iE.serie_no_counter + 1;
                                                    }
                                                    chg = true;

                                                    break;
                                                // Same as the plain scheme with an extra "S-"
                                                // prefix, giving for example "S-K10-7".
                                                case own_serie_no_type.GenOwnSerieTypeOne_S:

                                                    if (iE.serie_no_counter == 0) { iE.serie_no_counter = iE.serie_no_counter + 1; }
                                                    var prefix02 = "S-" + item_no + "-";
                                                    for (int x = 0; x < qty_diff; x++)
                                                    {
                                                        if (iE.serie_no_counter == 0) { iE.serie_no_counter = iE.serie_no_counter + 1; }
                                                        _serie_no_list.Add(prefix02 + iE.serie_no_counter);
                                                        iE.serie_no_counter = iE.serie_no_counter + 1;
                                                    }
                                                    chg = true;

                                                    break;
                                                // Counters below 1000 go through FillWithZeroLeft
                                                // with width 4; from 1000 on, the number is used as
                                                // it is, so 10000 gives five digits.
                                                case own_serie_no_type.GenOwnSerieTypeOneWith4Pad:

                                                    if (iE.serie_no_counter == 0) { iE.serie_no_counter = iE.serie_no_counter + 1; }
                                                    var prefix03 = item_no + "-";
                                                    for (int x = 0; x < qty_diff; x++)
                                                    {
                                                        if (iE.serie_no_counter == 0) { iE.serie_no_counter = iE.serie_no_counter + 1; }
                                                        
                                                        string lastNoStr = "";
                                                        if (iE.serie_no_counter < 1000)
                                                        {
                                                            var lastNo = iE.serie_no_counter;
                                                            lastNoStr = Landaro.Functions.module_functions.FillWithZeroLeft(lastNo.ToString(), 4);
                                                        }
                                                        else
                                                        {
                                                            var lastNo = iE.serie_no_counter;
                                                            lastNoStr = lastNo.ToString();
                                                        }

                                                        _serie_no_list.Add(prefix03 + lastNoStr);
                                                        iE.serie_no_counter = iE.serie_no_counter + 1;
                                                    }
                                                    chg = true;

                                                    break;
                                                // Padded scheme with the "S-" prefix in front of the
                                                // item number.
                                                case own_serie_no_type.GenOwnSerieTypeOneWith4Pad_S:

                                                    if (iE.serie_no_counter == 0) { iE.serie_no_counter = iE.serie_no_counter + 1; }
                                                    var prefix04 = "S-" + item_no + "-";
                                                    for (int x = 0; x < qty_diff; x++)
                                                    {
                                                        if (iE.serie_no_counter == 0) { iE.serie_no_counter = iE.serie_no_counter + 1; }

                                                        string lastNoStr = "";
                                                        if (iE.serie_no_counter < 1000)
                                                        {
                                                            var lastNo = iE.serie_no_counter;
                                                            lastNoStr = Landaro.Functions.module_functions.FillWithZeroLeft(lastNo.ToString(), 4);
                                                        }
                                                        else
                                                        {
                                                            var lastNo = iE.serie_no_counter;
                                                            lastNoStr = lastNo.ToString();
                                                        }
                                                        _serie_no_list.Add(prefix04 + lastNoStr);
                                                        iE.serie_no_counter = iE.serie_no_counter + 1;
                                                    }
                                                    chg = true;

                                                    break;

                                                default:
                                                    // Unknown scheme: no serials are generated, so
                                                    // neither the head string nor the product counter is
                                                    // rewritten.
                                                    chg = false;
                                                    break;
                                            }


                                            // Rebuilds the '|'-joined string from the whole list,
                                            // old entries first and new ones after; for example
                                            // ["K10-5","K10-6"] becomes "K10-5|K10-6".
                                            if (chg)
                                            {
                                                string s3_tmp = "";
                                                if (_serie_no_list.Count() > 0)
                                                {
                                                    int s3x = 0;
                                                    foreach (string s3 in _serie_no_list)
                                                    {
                                                        s3x = s3x + 1;
                                                        if (s3x == 1) { s3_tmp = s3; } else { s3_tmp = s3_tmp + "|" + s3; }
                                                    }
                                                }
                                                // The rebuilt string replaces serial_number on the
                                                // in-memory head; it reaches the database together
                                                // with the head in update_mps_table.
                                                _head_list[0].serial_number = s3_tmp;
                                            }
                                        }
                                        else
                                        {
                                            chg = false;
                                        }
                                    }
                                    else if (count > qty)
                                    {
                                        int qty1 = 0;
                                        qty1 = (int)qty;
                                        int qty_diff = count - qty1;
                                        // qty_new equals the truncated qty, so the loop removes
                                        // indices count-1 down to qty_new, or down to 0 when
                                        // qty_new is negative.
                                        int qty_new = count - qty_diff;

                                        for (int x = (count - 1); x >= qty_new && x >= 0; x--)
                                        {
                                            _serie_no_list.RemoveAt(x);
                                        }

                                        // If nothing remains, for example with qty 0, an empty
                                        // string is written to serial_number.
                                        string s3_tmp = "";
                                        if (_serie_no_list.Count() > 0)
                                        {
                                            int s3x = 0;
                                            foreach (string s3 in _serie_no_list)
                                            {
                                                s3x = s3x + 1;
                                                if (s3x == 1) { s3_tmp = s3; } else { s3_tmp = s3_tmp + "|" + s3; }
                                            }
                                        }
                                        _head_list[0].serial_number = s3_tmp;
                                    }
                                    else
                                    {
                                        chg = false;
                                    }
                                }
                                else
                                {
                                    chg = false;
                                }
                            }
                            else
                            {
                                chg = false;
                            }


                            // The list is emptied first so that only this edit's transactions are
                            // saved and later summed.
                            list_inven_transactions = new List<Utilities.inven_transaction.InvenTransactions>();
                            List<Utilities.inven_transaction.InvenTransactions> new_list_inven_transactions = new List<Utilities.inven_transaction.InvenTransactions>();

                            // The head's quantity is set in memory here; the database sees it only
                            // through update_mps_table below.
                            _head_list[0].quantity = qty;


                            // _identification_id is a shared field that is reused for the head and
                            // then for each line, so it is reset to 0 before each parse. A missing
                            // or unparsable id leaves 0 and skips the transaction lookup.
                            _identification_id = 0;
                            if (_head_list[0].identification_id != null) long.TryParse(_head_list[0].identification_id.ToString(), out _identification_id);
                            if (_identification_id > 0)
                            {
                                _dt_inven_transact = new DataTable();
                                // The transaction tied to the head is looked up by its
                                // identification id on the connection opened above.
                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _identification_id);
                                // Only a single matching inventory transaction is updated; none or
                                // several leave the head without a transaction change.
                                if (_dt_inven_transact.Rows.Count == 1)
                                {
                                    new_list_inven_transactions = new List<Utilities.inven_transaction.InvenTransactions>();
                                    new_list_inven_transactions = Utilities.inven_transaction.gen_inven_transactions_list(_dt_inven_transact);
                                    if (new_list_inven_transactions.Count() == 1)
                                    {
                                        decimal cost = 0.00M;
                                        // A null or unparsable cost price counts as 0, so the
                                        // amounts become 0 while the quantity still changes.
                                        if (new_list_inven_transactions[0].cost_price != null) decimal.TryParse(new_list_inven_transactions[0].cost_price.ToString(), out cost);

                                        new_list_inven_transactions[0].quantity = qty;
                                        // amount_total and amount_total_rv both become qty times
                                        // cost; for example qty 10 at a cost of 12.50 gives
                                        // 125.00.
                                        new_list_inven_transactions[0].amount_total = qty * cost;
                                        new_list_inven_transactions[0].amount_total_rv = qty * cost;
                                        new_list_inven_transactions[0].m_date = DateTime.Now;
                                        new_list_inven_transactions[0].m_by = GlobalVar._CurrentUserId;
                                        list_inven_transactions.Add(new_list_inven_transactions[0]);
                                    }
                                }

                            }


                            // Every line gets its quantity scaled, but only lines whose
                            // identification id maps to exactly one inventory transaction add a
                            // posting.
                            foreach (Utilities.Enities.mps_class.mps_line gg in _line_list)
                            {
                                // A line's quantity is its per-unit quantity_one times the head
                                // quantity; qty 10 and quantity_one 0.5 give 5.
                                gg.quantity = qty * gg.quantity_one;

                                _identification_id = 0;
                                if (gg.identification_id != null) long.TryParse(gg.identification_id.ToString(), out _identification_id);
                                if (_identification_id > 0)
                                {
                                    _dt_inven_transact = new DataTable();
                                    _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _identification_id);
                                    if (_dt_inven_transact.Rows.Count == 1)
                                    {
                                        new_list_inven_transactions = new List<Utilities.inven_transaction.InvenTransactions>();
                                        new_list_inven_transactions = Utilities.inven_transaction.gen_inven_transactions_list(_dt_inven_transact);
                                        if (new_list_inven_transactions.Count() == 1)
                                        {
                                            decimal cost = 0.00M;
                                            if (new_list_inven_transactions[0].cost_price != null) decimal.TryParse(new_list_inven_transactions[0].cost_price.ToString(), out cost);

                                            // The line posting is multiplied by rate -1, so its
                                            // quantity and amounts have the opposite sign of the
                                            // head's; qty 10, quantity_one 2 and cost 3 give
                                            // quantity -20 and amounts -60.
                                            new_list_inven_transactions[0].quantity = (qty * gg.quantity_one) * rate;
                                            new_list_inven_transactions[0].amount_total = (qty * gg.quantity_one) * cost * rate;
                                            new_list_inven_transactions[0].amount_total_rv = (qty * gg.quantity_one) * cost * rate;
                                            new_list_inven_transactions[0].m_date = DateTime.Now;
                                            new_list_inven_transactions[0].m_by = GlobalVar._CurrentUserId;
                                            list_inven_transactions.Add(new_list_inven_transactions[0]);
                                        }
                                    }
                                }
                            }

                        }
                      
                        // Opens SqlTracking before the head, line and inventory writes; depending
                        // on no_error, those writes are followed by either CommitTransAction or
                        // RollBackTracking. The db_conn used above is already disposed at this
                        // point.
                        SqlTracking.StartTrackingOpen();

                        var no_error = true;
                        var tracking_info = false;
                        var waitformically = false;                        
                        long _trans_akt = 0;
                        // trans_akt defaults to 0 when it is null or not a number, and it is
                        // passed with the head to the "mps_table_tmp" update.
                        if (_head_list[0].trans_akt != null) long.TryParse(_head_list[0].trans_akt.ToString(), out _trans_akt);
                        // Any failed write clears no_error, which skips every later write step and
                        // leads to the rollback at the end.
                        if (!db_mps_func.update_mps_table(_head_list[0], "mps_table_tmp", _trans_akt))
                        {
                            no_error = false;
                        }
 
                        if (no_error)
                        {
                            // Lines are written to "mps_line_tmp" in list order, and the first
                            // failure stops the loop.
                            foreach (Utilities.Enities.mps_class.mps_line gg in _line_list)
                            {
                                if (!db_mps_func.update_mps_line(gg, "mps_line_tmp"))
                                {
                                    no_error = false;
                                    break;
                                }
                            }
                        }

                        if (no_error)
                        {
                            if (list_inven_transactions != null)
                            {
                                if (list_inven_transactions.Count() > 0)
                                {

                                    if (waitformically)
                                    {
                                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                                        _runWaitForm.Show();
                                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                                    }

                                    var linx = 0;

                                    // Each collected transaction is saved in order: id 0 means a
                                    // new row to create, and any other id means an existing row to
                                    // update. The first failure stops the rest.
                                    foreach (Utilities.inven_transaction.InvenTransactions gg in list_inven_transactions)
                                    {
                                        Utilities.Inven_trans_line_status Inven_trans_line_status_gg = Utilities.Inven_trans_line_status.notused;
                                        Inven_trans_line_status_gg = (Utilities.Inven_trans_line_status)gg.line_status;

                                        linx = linx + 1;
                                        if (waitformically) _runWaitForm.settext1("Opdatere lagerpost  - [ Behandler Linje " + linx + "/" + list_inven_transactions.Count() + "]..");

                                        if (gg.id != 0)
                                        {

                                            if (!db_inven_transactions_func.update_inven_transaction(gg))
                                            {
                                                no_error = false;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            if (!db_inven_transactions_func.create_inven_transaction(gg))
                                            {
                                                no_error = false;
                                                break;
                                            }
                                        }
                                    }
                                    if (waitformically)
                                    {
                                        _runWaitForm.CloseWaitForm(10);
                                        _runWaitForm.Dispose();
                                    }

                                }
                            }
                        }


                        // The transaction is committed only after every write has succeeded. The
                        // product counter, the inventory sums and IndlaesBilag then run on a fresh
                        // connection, outside the tracked transaction.
                        if (no_error)
                        {
                            SqlTracking.CommitTransAction();

                            using (db_conn conn = new db_conn(this.Name))
                            {

                                // chg is set only when serial numbers were generated, so trimming
                                // the list or a head without serials never rewrites the product
                                // row.
                                if (chg)
                                {
                                    // The counter is saved whenever the product row was found,
                                    // also when it had no entrie XML before.
                                    if (dt_products.Rows.Count == 1 && iE != null)
                                    {
                                        // The advanced counter in iE goes back into the product's
                                        // entrie column as XML, and the single row is updated by
                                        // its "id" key, so the next generation reads the new
                                        // counter through get_entrie.
                                        dt_products.Rows[0]["entrie"] = Utilities.table_entries.item_entrie.entrie_to_xml(iE);
                                        var i = ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_products, 0, 1, true, "id", conn.cn);
                                    }
                                }

                                // Inventory sums are recalculated by each transaction's item
                                // number, so an item with several transactions is recalculated
                                // once per transaction.
                                foreach (Utilities.inven_transaction.InvenTransactions gg in list_inven_transactions)
                                {
                                    Landaro.Functions.module_functions.update_invensum_from_inven_transactions_one_product(gg.item_number, conn.da, true);
                                }

                                // IndlaesBilag runs last, with the same open connection, after all
                                // the saves above.
                                this.IndlaesBilag(conn.da, conn.cn);
                            }
                        }



                        // A failure undoes the tracked writes; the in-memory changes to _head_list
                        // and _line_list are not reverted here.
                        if (!no_error)
                        {
                            tracking_info = true;
                            SqlTracking.RollBackTracking();
                        }
 
                    }
                }
            }
        }
        
        /// <summary>
        /// Discards the grid's pending work: it cancels edits on the active row, ends the binding
        /// source edit, optionally rejects all uncommitted changes in the lines table, and then
        /// runs the grid's DeleteRows action. Nothing happens when the grid has no rows.
        /// </summary>
        private void remove_tmp_row(bool WithRejectChanges)
        {
            if (gridLines.Rows.Count > 0)
            {
                // CancelUpdate runs only when the active row holds changed data.
                if (this.gridLines.ActiveRow != null)
                    if (this.gridLines.ActiveRow.DataChanged)
                        this.gridLines.ActiveRow.CancelUpdate();

                _bs_lines.EndEdit();

                if (WithRejectChanges)
                {
                    // RejectChanges reverts every row of the lines table to its last accepted
                    // state, not only the active row.
                    this._ds_lines.Tables[this._line_table_name].RejectChanges();
                }

                gridLines.PerformAction(UltraGridAction.DeleteRows);
            }
        }

        /// <summary>
        /// Deletes one line. A null sel_row falls back to the active row, and with no active row
        /// nothing happens. Passing false for _show_MessageBox skips the question and deletes
        /// directly.
        /// </summary>
        private void DeleteKey_Pressed(bool _show_MessageBox, UltraGridRow sel_row)
        {
            if (sel_row == null)
                if (this.gridLines.ActiveRow != null)
                    sel_row = this.gridLines.ActiveRow;

            if (sel_row != null)
            {
                DialogResult res = DialogResult.No;
                if (_show_MessageBox)
                {
                    // Only Yes goes on; No and Cancel both leave the line in place.
                    res = Utilities.MessageBoxLandaroUtil.Show("Slet!", "Er du sikker?" + "\n" + "Slet linje : [ " + sel_row.Cells["item_number"].Value.ToString() + " ]", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                else
                {
                    res = DialogResult.Yes;
                }

                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        try
                        {
                            decimal _org_quantity = 0.00M;

                            //-- Row to be deleted
                            DataRow rowToDelete = ((DataRowView)this._bs_lines.Current).Row;

                            //-- From DS find the corresponding index of the row to be deleted
                            int _intRowToDelete = _ds_lines.Tables[_line_table_name].Rows.IndexOf(rowToDelete);

                            //-- Get the currently selected row from UltraGrid
                            int _intRowInUltraGrid = sel_row.ListIndex ;

                            // These values are read from sel_row before the database and grid
                            // deletes below remove the row. A null cell Value throws on ToString
                            // and goes to the catch; an unparsable identification_id leaves 0,
                            // which skips the inventory cleanup.
                            long _row_identification_id = 0;
                            long.TryParse(sel_row.Cells["identification_id"].Value.ToString(), out _row_identification_id);
                            string _row_item_number = "";
                            _row_item_number = sel_row.Cells["item_number"].Value.ToString();
                            decimal _row_quantity_one = 0.00M;
                            if (sel_row.Cells["quantity_one"].Value != null) decimal.TryParse(sel_row.Cells["quantity_one"].Value.ToString(), out _row_quantity_one);

                            gridLines.Refresh();

                            //-- Commit changes to Database                          
                            int rows_affected = ToolLib.DbFunctionsAll.DoDelete_WOC(_ds_lines.Tables[_line_table_name], _intRowToDelete, "id", conn.cn);
                            // Inventory transactions are removed and the grid is updated only when
                            // exactly one database row was deleted; otherwise the grid keeps the
                            // line.
                            if (rows_affected == 1)
                            {
                                if (_row_identification_id > 0)
                                {
                                    DataTable dt_deleted = new DataTable();
                                    // Removes the line's inventory transactions by identification
                                    // id, then recalculates that item's sums, passing false where
                                    // the quantity edit passes true.
                                    dt_deleted = db_inven_transactions_func.delete_inven_transactions_by_identification_id(_row_identification_id, conn.da);
                                    dt_deleted.Clear();
                                    Landaro.Functions.module_functions.update_invensum_from_inven_transactions_one_product(_row_item_number, conn.da, false);
                                }

                                //-- Remove the selected row from UltraGrid.
                                sel_row.Delete(false); //-- sel_row.Delete(..) must always be used

                                // AcceptChanges on the whole data set makes the delete final, so a
                                // later RejectChanges in remove_tmp_row cannot bring the row back.
                                _ds_lines.AcceptChanges();

                                // Totals are recalculated on the same connection once the line is
                                // gone.
                                calc_total_if_line_is_changed(conn.da, conn.cn, false);

                                //-- Now select the next row in UltraGrid
                                if (gridLines.Rows.Count > 0)
                                {
                                    // Activates the row before the deleted one's index, or the
                                    // first row when the first was deleted; for example, deleting
                                    // ListIndex 3 activates row 2.
                                    if (_intRowInUltraGrid > 0)
                                    {
                                        gridLines.Rows[_intRowInUltraGrid - 1].Activate();
                                        gridLines.Rows[_intRowInUltraGrid - 1].Selected = true;
                                    }
                                    else
                                    {
                                        gridLines.Rows[0].Activate();
                                        gridLines.Rows[0].Selected = true;
                                    }

                                    if (sel_row != null)
                                    {
                                        UltraGridRow row = sel_row;
                                        row.Activate();
                                        row.Selected = true;
                                        if (row != null)
                                        {
                                            row.Cells["quantity_one"].Activate();
                                            row.Cells["quantity_one"].Selected = true;
                                        }
                                        this.gridLines.PerformAction(UltraGridAction.PrevCellByTab);
                                    }
                                    else
                                    {
                                        UltraGridRow row = gridLines.Rows.Last();
                                        row.Activate();
                                        row.Selected = true;
                                        if (row != null)
                                        {
                                            row.Cells["quantity_one"].Activate();
                                            row.Cells["quantity_one"].Selected = true;
                                        }
                                        this.gridLines.PerformAction(UltraGridAction.PrevCellByTab);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from the try block are logged with the method name and a
                            // timestamp string stripped of '/', spaces and ':'; this handler shows
                            // the user no message.
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "mps_table_form.cs DeleteKey_Pressed(#Delete)", ex, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks _current_cell and returns false, also storing it in _cell_is_ok, when there is no
        /// current cell, no active row, or _line_list_one does not hold exactly one entry.
        /// </summary>
        private bool validate_cell_if_changed(bool _with_message)
        {
            _cell_is_ok = false;
            if (this._current_cell != null && this._line_list_one.Count == 1 && this.gridLines.ActiveRow != null)
            {
                // The column key is lowercased so that the match ignores case.
                switch (_current_cell.Column.Key.ToLower())
                {
                    case "item_number":
                        _cell_is_ok = true;
                        break;
                    case "quantity_one":
                        _cell_is_ok = true;
                        decimal nq = 0.00M;
                        // A failed parse leaves nq at 0 and is rejected like an entered 0, while
                        // negative quantities pass; the message is shown only when _with_message
                        // is true.
                        decimal.TryParse(_current_cell.Text, out nq);
                        if (nq == 0.00M)
                        {
                            if (_with_message == true)
                                Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Antal skal være > 0.00 eller < 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            _cell_is_ok = false;
                        }
                        break;
                    default:

                        // Every other column is accepted without a check, as item_number is above.
                        _cell_is_ok = true;
                        break;
                }
            }

            return _cell_is_ok;
        }

    }
}
