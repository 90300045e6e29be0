/*
 * Handles the closing of the VAT code dropdown on the sales order form. When the user picks a code
 * that differs from the one stored on the order head and confirms, the code and its VAT percentage
 * are looked up and written to the head. If the order has lines, the percentage is also applied to
 * the lines, then lines and head totals are recalculated, head and lines are saved one by one,
 * inventory transactions are posted, and the line grid is rebound with the earlier active line
 * restored. If the user declines, the old code is put back. A second handler applies shared
 * override settings to the grid named Line when its layout is initialized.
 */
namespace Landaro.Salg
{
    using ToolLib;
    using System.Data.SqlClient;
    using System.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Landaro.Functions;
    using Landaro.Utilities;
    using Landaro.DAL;
    using static Landaro.Utilities.Enities.sales_line_class;
    using static Landaro.Utilities.Enities.sales_head_class;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinListView;
    using Landaro.BusinessLogic;
    using SplashScreen;
    using Infragistics.Win.UltraWinEditors;
    using Landaro.Parameters;
    using Landaro.Parameters.InterfaceParameters;

    public partial class sales_order_form : Form
    {
        /// <summary>
        /// The whole update runs only when three things hold: the non-detail invoice option is
        /// unchecked, _head_list is not null, and the selected code differs from the stored one.
        /// After the first question, the lines path always builds _heads and _lines from the bound
        /// tables, and both paths write the result back through the same db_conn.
        /// </summary>
        private void cb_vat_code_AfterCloseUp(object sender, EventArgs e)
        {
            // With the non-detail invoice option checked, only a warning is shown and nothing is
            // written; the combo keeps whatever value was just picked.
            if (rbNotDetailInvoice.Checked)
            {
                MessageBoxLandaroUtil.Show("Advarsel!", "Denne funktion er ikke mulig, på 1.linje/fastpris faktura!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else if (rbNotDetailInvoice.Checked == false)
            {
                // When _head_list is null, the handler does nothing at all.
                if (_head_list != null)
                {
                    int tmp_vat_code = 0;
                    // TryParse leaves 0 when the value is not an integer, so such a selection is
                    // treated as code 0.
                    int.TryParse(cb_vat_code.Value.ToString(), out tmp_vat_code);

                    int tmp_vat_code_old = 0;
                    // The stored code comes from row 0 of the FAKHVD_TMP table in _ds_head; a
                    // missing or unparsable value counts as 0, so picking code 0 then looks like
                    // no change.
                    int.TryParse(_ds_head.Tables["FAKHVD_TMP"].Rows[0]["tax_code"].ToString(), out tmp_vat_code_old);

                    // When the codes match, the handler ends without a question or any write.
                    if (tmp_vat_code != tmp_vat_code_old)
                    {

                        // Yes goes on to the update; No goes to the branch at the end that
                        // restores the old code.
                        if (MessageBoxLandaroUtil.Show("Skift af momskode", "Skift af momskode på denne faktura/ordre!\n\nEr du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            tbAlfa3.Focus();
                            cb_vat_code.Focus();


                            // _activate_this_row keeps the LinieNr of the line that was active, so
                            // that line can be found again after the grid is rebound; it stays 0
                            // when no row is active. _dirty turns true once any line receives the
                            // new percentage.
                            int _activate_this_row = 0;
                            bool _dirty = false;
                            // Without either of these license modules, nothing is changed after
                            // the first Yes.
                            if (LicenseUtils.ModDebOrder || LicenseUtils.ModSalg)
                            {
                                if (gridLines.ActiveRow != null)
                                {
                                    if (gridLines.ActiveRow.Cells["LinieNr"].Value != null)
                                        int.TryParse(gridLines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
                                }

                                decimal _moms = 0.0m;
                                // _change_type is set to yes here and again below and is never
                                // changed, so the check inside the line loop always passes.
                                change_item_type _change_type = change_item_type.yes;

                                List<sales_head_data> _heads = null;
                                // _heads[0] is the order head that receives the new code and
                                // percentage; later steps assume the head table has at least one
                                // row.
                                _heads = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

                                List<sales_line_data> _lines;
                                // Later, index j is used both for _lines and for the rows of the
                                // line table, so the list must keep the table's row order and
                                // count.
                                _lines = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                                // An order with lines takes the full path with recalculation and
                                // inventory posting; an order without lines only has its head
                                // updated, in the else branch.
                                if (_lines.Count > 0)
                                {
                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        _change_type = change_item_type.yes;
                                        DataTable dt_tax_code = new DataTable("tax_code_tmp");

                                        int tax_code_tmp = tmp_vat_code;
                                        _heads[0].tax_code = tmp_vat_code;
                                        decimal _moms_pct = 0.0m;
                                        // The percentage is looked up only when _ds_heads_list's
                                        // head table has a tax_code column and the cached
                                        // _dt_tax_code has rows; otherwise tax_code changes but
                                        // _heads[0].MomsPct keeps its previous value.
                                        if (GlobalFunctionsFunc.ContainColumn("tax_code", _ds_heads_list.Tables[_head_table_name]) && _dt_tax_code.Rows.Count > 0)
                                        {
                                            // Copy followed by Clear gives an empty table with the
                                            // same columns; it is replaced only for a code above
                                            // 0, so for code 0 the head percentage is left as it
                                            // was.
                                            dt_tax_code = _dt_tax_code.Copy();
                                            dt_tax_code.Clear();

                                            if (tax_code_tmp > 0)
                                            {
                                                // A null result from the lookup also leaves the head
                                                // percentage unchanged.
                                                dt_tax_code = db_tax_code_func.get_tax_code_from_table(_dt_tax_code, (int)tax_code_tmp);
                                                if (dt_tax_code != null)
                                                {
                                                    // Exactly one matching row supplies the rate, for
                                                    // example "25" gives 25; no match, several matches
                                                    // or an unparsable rate give 0.
                                                    if (dt_tax_code.Rows.Count == 1)
                                                        decimal.TryParse(dt_tax_code.Rows[0]["vat_rate"].ToString(), out _moms_pct);
                                                    else
                                                        _moms_pct = 0.0m;

                                                    string _vat_offset = "";
                                                    // Row 0 is read only when the lookup returned at
                                                    // least one row.
                                                    if (dt_tax_code.Rows.Count > 0 && dt_tax_code.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                                        _vat_offset = dt_tax_code.Rows[0]["vat_import_offset_account"].ToString();

                                                    // Any non-empty import offset account on the matched
                                                    // code forces a head percentage of 0 whatever the
                                                    // rate is, so a code with rate 25 and an offset
                                                    // account gives 0.
                                                    if (_vat_offset != "")
                                                        _heads[0].MomsPct = 0.0m;
                                                    else
                                                        _heads[0].MomsPct = _moms_pct;
                                                }
                                            }
                                        }

                                        // _moms is the head percentage after the lookup, and the
                                        // line loop below copies it onto each line.
                                        _moms = (decimal)_heads[0].MomsPct;
                                        // Answering No here writes nothing to the tables or the
                                        // database; the new code and percentage then exist only in
                                        // the local _heads list, and the combo keeps the new
                                        // value.
                                        if (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            // The wait form is created and shown before the try,
                                            // so the finally that closes it always has an instance
                                            // to close.
                                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                                            _runWaitForm.Show();
                                            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 50);
                                            _runWaitForm.settext1("Retter linjer... [ Salgsmodul ]..", 50);
                                            try
                                            {

                                            Int64 identification_id = 0;
                                            // The loop walks the lines from last to first while
                                            // i_cnt counts upward for the progress text; with 3
                                            // lines, i goes 2, 1, 0 and the text reads 1/3, 2/3
                                            // and 3/3.
                                            for (int i_cnt = -1, i = _lines.Count - 1; i >= 0; i--)
                                            {
                                                i_cnt++;

                                                _runWaitForm.settext1("Tjekker og ændre - [ Behandler Linje " + (i_cnt + 1).ToString() + "/" + _lines.Count.ToString() + "].." );

                                                if (_change_type == change_item_type.yes)
                                                {
                                                    int LinieType_tmp = 0;
                                                    LagerVareTyper _type = LagerVareTyper.ingen_lagervare;
                                                    if (_lines[i].Varetype != null) int.TryParse(_lines[i].Varetype.ToString(), out LinieType_tmp);
                                                    _type = (LagerVareTyper)LinieType_tmp;

                                                    // Lines whose LinieType is 0 keep their own
                                                    // percentage; every other line gets _moms. If all
                                                    // lines have LinieType 0, nothing is recalculated,
                                                    // saved or rebound.
                                                    if (_lines[i].LinieType != 0)
                                                    {
                                                        _lines[i].MomsPct = _moms;
                                                        _dirty = true;
                                                    }
                                                }
                                            }

                                            if (_dirty)
                                            {
                                                // The grid's events are switched off while the bound
                                                // line table is rewritten. The finally turns them on
                                                // whenever they are off, so they end enabled even if
                                                // they were off before this handler ran.
                                                GridEventManager _event_manager = gridLines.EventManager;

                                                if (_event_manager.AllEventsEnabled == true)
                                                    _event_manager.AllEventsEnabled = false;

                                                try
                                                {
                                                // Each step runs only while _ok is still true, so a
                                                // failed step skips the steps after it; _calc starts
                                                // true.
                                                bool _ok = true;
                                                bool _calc = true;
                                                if (_ok == true)
                                                    _ok = BookingFuncs.calc_sales_lines(_heads, _lines, GlobalVar.round_decimals_to, true, false);

                                                if (_ok == true)
                                                    _ok = list_converter.set_datatable_from_sales_line_list<sales_line_data>(_lines, _ds_lines.Tables[_line_table_name]);

                                                // The head is saved only when the line
                                                // calculation succeeded, and _ok is set to true
                                                // after that save.
                                                if (_ok == true && list_converter.update_datatable_from_sales_head_list<sales_head_data>(_heads, _ds_head, _head_table_name, 0))
                                                {
                                                    _ds_head.AcceptChanges();
                                                    // Row 0 of the head table is written to the database
                                                    // by its id column over this method's connection.
                                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], 0, 1, true, "id", conn.cn);
                                                    _ok = true;
                                                }

                                                // Copies the lines into the table again when all
                                                // earlier steps succeeded.
                                                if (_ok == true)
                                                    _ok = list_converter.set_datatable_from_sales_line_list<sales_line_data>(_lines, _ds_lines.Tables[_line_table_name]);
                                                // Head totals are computed from the head and lines
                                                // and written into the head table; only this step
                                                // can set _calc to false.
                                                if (_ok == true)
                                                    _calc = BusinessLogic.BookingFuncs.calc_head_totals(conn.cn, _heads, _lines, _ds_head.Tables[_head_table_name]);

                                                if (_calc == true)
                                                    _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);



                                                if (_ok == true)
                                                {
                                                    // total dim_rabat_pct
                                                    decimal _dim_rabat_pct = 0.0m;
                                                    // The head's discount percentage goes into every
                                                    // inventory posting below; when it has no value, 0
                                                    // is used.
                                                    if (_head_list[0].BundRabatPct.HasValue == true)
                                                        decimal.TryParse(_head_list[0].BundRabatPct.ToString(), out _dim_rabat_pct);

                                                    // Each line row is saved on its own, from the last
                                                    // row to the first, so the progress text counts
                                                    // down, for example 3/3, 2/3 and 1/3 for three rows.
                                                    for (int j = _ds_lines.Tables[_line_table_name].Rows.Count - 1; j >= 0; j--)
                                                    {
                                                        _runWaitForm.settext1("Gemmer - [ Behandler Linje " + (j + 1).ToString() + "/" + _ds_lines.Tables[_line_table_name].Rows.Count.ToString() + "].." );

                                                        int upd = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], j, 1, true, "id", conn.cn);

                                                        string item_no;
                                                        item_no = _lines[j].VareNr;


                                                        // The id is reset for each line so that the value
                                                        // from the previous line, which the posting call can
                                                        // change through ref, does not carry over.
                                                        identification_id = 0;
                                                        if (_lines[j].identification_id.HasValue == true)
                                                            Int64.TryParse(_lines[j].identification_id.ToString(), out identification_id);

                                                        // Inventory transactions are handled only for lines
                                                        // that have an identification id above 0 and a
                                                        // non-empty item number.
                                                        if (identification_id > 0 && item_no != "")
                                                        {

                                                            _dt_inven_transact = new DataTable();
                                                            // The existing transactions for this identification
                                                            // id are fetched and passed with the saved row, the
                                                            // discount, the customer, the currency and the
                                                            // exchange rate.
                                                            _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);

                                                            if (BookingFuncs.inven_transactions_from_order_lines_TA(
                                                                _ds_lines.Tables[_line_table_name].Rows[j], _dt_inven_transact, false, this_order_processing,
                                                                _dim_rabat_pct, ref identification_id, _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn,
                                                                0, _head_list[0].Valuta, _head_list[0].Kurs.Value, 0, conn.da, conn.cn))
                                                            {
                                                            }
                                                        }
                                                    }
                                                }
                                                }
                                                finally
                                                {
                                                if (_event_manager.AllEventsEnabled == false)
                                                    _event_manager.AllEventsEnabled = true;
                                                }

                                                // After saving, the grid gets a new BindingSource
                                                // and DataSet loaded from the database, replacing
                                                // the edited ones. The DataSource is cleared first,
                                                // so the grid is detached from the old source.
                                                _bs_lines = new BindingSource();
                                                _ds_lines = new DataSet();

                                                gridLines.DataSource = null;

                                                _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);
                                                // With head id 0, no saved order exists, so the
                                                // loaded rows are cleared and the grid shows no
                                                // lines.
                                                if (_head_list[0].id == 0)
                                                {
                                                    _dt_lines.Rows.Clear();
                                                }

                                                _ds_lines.Tables.Add(_dt_lines);
                                                // AcceptChanges marks the freshly loaded rows as
                                                // unchanged, so later saves only see edits made
                                                // after this point.
                                                _ds_lines.AcceptChanges();

                                                _bs_lines.DataSource = _ds_lines;
                                                // DataMember must match the name of the table
                                                // returned by the load, so that table has to be
                                                // named _line_table_name.
                                                _bs_lines.DataMember = _line_table_name;

                                                gridLines.SetDataBinding(_bs_lines, "");
                                                // The earlier active line is found by comparing
                                                // LinieNr values as strings. With _activate_this_row
                                                // at 0, only a row whose LinieNr is 0 would match.
                                                UltraGridRow _req_row = gridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());
                                                if (_req_row != null)
                                                {
                                                    // A matching row that the grid's filter hides is
                                                    // neither activated nor replaced by another row.
                                                    if (_req_row.IsFilteredOut == false)
                                                    {
                                                        _req_row.Activate();
                                                        gridLines.ActiveRow.Selected = true;
                                                        ScrollRowToMiddle(gridLines.ActiveRow);
                                                        // The cell that gets focus and edit mode follows the
                                                        // settings: the delivery date first, then the line
                                                        // type, and otherwise the item number.
                                                        if (sales_settings.linedate_field_tab == true)
                                                        {
                                                            gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                            gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                            gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                        }
                                                        else if (sales_settings.linetype_field_tab == true)
                                                        {
                                                            gridLines.ActiveRow.Cells["LinieType"].Activate();
                                                            gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                            gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                        }
                                                        else
                                                        {
                                                            gridLines.ActiveRow.Cells["VareNr"].Activate();
                                                            gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                            gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // When no row matches, the last row is activated and
                                                    // the same cell order is used, but without selecting
                                                    // the row, scrolling or entering edit mode.
                                                    if (gridLines.Rows.Count > 0)
                                                    {
                                                        gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                                                        if (sales_settings.linedate_field_tab == true)
                                                        {
                                                            gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                            gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                        }
                                                        else if (sales_settings.linetype_field_tab == true)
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

                                            // The success text is also shown when no line changed,
                                            // as long as nothing above threw.
                                            _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                            }
                                            finally
                                            {
                                            // The wait form is closed on every path, also when an
                                            // exception is thrown above.
                                            _runWaitForm.CloseWaitForm(200);
                                            _runWaitForm.Dispose();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Without lines, the same lookup runs but there is no second
                                    // question, no wait form, no recalculation and no inventory
                                    // posting; only the head is saved.
                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        DataTable dt_tax_code = new DataTable("tax_code_tmp");

                                        int tax_code_tmp = tmp_vat_code;
                                        _heads[0].tax_code = tmp_vat_code;
                                        decimal _moms_pct = 0.0m;
                                        // This lookup follows the same rules as in the lines path:
                                        // cached codes must exist, a code above 0 is needed,
                                        // exactly one match gives the rate, and an offset account
                                        // forces 0.
                                        if (GlobalFunctionsFunc.ContainColumn("tax_code", _ds_heads_list.Tables[_head_table_name]) && _dt_tax_code.Rows.Count > 0)
                                        {
                                            dt_tax_code = _dt_tax_code.Copy();
                                            dt_tax_code.Clear();

                                            if (tax_code_tmp > 0)
                                            {
                                                dt_tax_code = db_tax_code_func.get_tax_code_from_table(_dt_tax_code, (int)tax_code_tmp);
                                                if (dt_tax_code != null)
                                                {
                                                    if (dt_tax_code.Rows.Count == 1)
                                                        decimal.TryParse(dt_tax_code.Rows[0]["vat_rate"].ToString(), out _moms_pct);
                                                    else
                                                        _moms_pct = 0.0m;

                                                    string _vat_offset = "";
                                                    // Like the lines path, this reads row 0 only when
                                                    // at least one row matched.
                                                    if (dt_tax_code.Rows.Count > 0 && dt_tax_code.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                                        _vat_offset = dt_tax_code.Rows[0]["vat_import_offset_account"].ToString();

                                                    if (_vat_offset != "")
                                                        _heads[0].MomsPct = 0.0m;
                                                    else
                                                        _heads[0].MomsPct = _moms_pct;
                                                }
                                            }
                                        }

                                        // The head row is saved only when copying _heads into the
                                        // head table succeeds.
                                        if (list_converter.update_datatable_from_sales_head_list<sales_head_data>(_heads, _ds_head, _head_table_name, 0))
                                        {
                                            _ds_head.AcceptChanges();
                                            ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], 0, 1, true, "id", conn.cn);
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {

                            // The handler is detached while the old code and focus are restored
                            // and attached again afterwards, so it cannot run during the restore.
                            // The restored value is the parsed old code, which is 0 when the
                            // stored value was not a number.
                            cb_vat_code.AfterCloseUp -= new EventHandler(cb_vat_code_AfterCloseUp);
                            cb_vat_code.Value = tmp_vat_code_old;
                            tbAlfa3.Focus();
                            cb_vat_code.Focus();
                            cb_vat_code.AfterCloseUp += new EventHandler(cb_vat_code_AfterCloseUp);
                        }
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// When the Line grid's layout is initialized, the shared grid override settings from
        /// ultragrid are applied to it.
        /// </summary>
        private void Line_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            ultragrid.set_grid_override_settings(Line, true, true, true, false, null, null);
        }
    }
}
