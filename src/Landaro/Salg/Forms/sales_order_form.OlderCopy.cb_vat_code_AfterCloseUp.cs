/*
 * Handles three events of the sales order form: a serial-number lookup button, a change of the VAT
 * code combo, and a grid layout hook. A VAT code change reads the new code from the combo and the
 * current one from the header table, then asks for confirmation. It looks up the new rate in the
 * cached tax code table and writes it into the header. When the debtor-order or sales module is
 * licensed, a second confirmation follows; the rate is copied onto every line with a nonzero line
 * type, the lines and header are recalculated and saved, inventory transactions are refreshed, and
 * the grid is rebound from the database with the earlier active line reselected. Declining either
 * prompt puts the old code back in the combo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Shared_forms;
using Landaro.Parameters;
using SplashScreen;
using ToolLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Queries temporary serial rows for order number 0 over a db_conn opened with the form's
        /// name, which is disposed when the using block ends.
        /// </summary>
        private void show_serie_Click(object sender, EventArgs e)
        {
            int order = 0;
            using (db_conn _conn = new db_conn(this.Name))
            {
                DataTable _dt = db_batch_serie_func.get_SalesLine_serie_TMP(order, _conn.da);
                if (_dt.Rows.Count > 0)
                {
                }
            }
        }

        /// <summary>
        /// Runs after the VAT code dropdown closes. Fixed-price invoices are refused. Otherwise
        /// nothing happens unless _head_list is loaded and the chosen code differs from the
        /// header's stored code.
        /// </summary>
        private void cb_vat_code_AfterCloseUp(object sender, EventArgs e)
        {
            // When the not-detailed invoice option is checked, the change is rejected with a
            // warning and the method returns without restoring the combo, so the picked value
            // stays visible.
            if (rbNotDetailInvoice.Checked == true)
            {
                MessageBoxLandaroUtil.Show("Advarsel!", "Denne funktion er ikke mulig, på 1.linje/fastpris faktura!",
                                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                 
                return;
            }

            else if (rbNotDetailInvoice.Checked == false)   
            {
                // Without a loaded _head_list the handler does nothing, even though the combo
                // already shows the new value.
                if (_head_list != null)
                {
                        int new_tax_code = 0;
                        // A combo value that is not an integer leaves new_tax_code at 0, and a
                        // code of 0 later skips the rate lookup.
                        int.TryParse((this.cb_vat_code.Value).ToString(), out new_tax_code);
                        int old_tax_code = 0;
                        // The current code comes from row 0 of the FAKHVD_TMP table, not from
                        // _head_list; a DBNull or unparsable value counts as 0.
                        int.TryParse(_ds_head.Tables["FAKHVD_TMP"].Rows[0]["tax_code"].ToString(), out old_tax_code);

                        // Equal codes end the handler with no prompt; for example, reselecting
                        // code 3 when the header holds 3 does nothing.
                        if (old_tax_code != new_tax_code)
                        {                      
                            DialogResult result = MessageBoxLandaroUtil.Show
                                                                     ("Skift af momskode", "Skift af momskode på denne faktura/ordre!\n\nEr du sikker?",
                                                                      MessageBoxButtons.YesNo,
                                                                      MessageBoxIcon.Asterisk);
                            if (result == DialogResult.Yes)
                            {
                                // Moving focus to tbAlfa3 and back makes the combo raise its Leave
                                // and Enter events before the update starts.
                                this.tbAlfa3.Focus();
                                this.cb_vat_code.Focus();

                                // Holds the LinieNr of the active grid row so the same line can be
                                // reactivated after the grid is rebound; it stays 0 when no row is
                                // active or the cell is empty or not numeric.
                                int _activate_this_row = 0;
                                bool something_have_changed = false;

                                // With either module licensed the change reaches the lines;
                                // otherwise the else branch only updates and saves the header.
                                if (LicenseUtils.ModDebOrder || LicenseUtils.ModSalg)
                                {
                                    if (this.GridLines.ActiveRow != null)
                                    {
                                        if (this.GridLines.ActiveRow.Cells["LinieNr"].Value != null)
                                            int.TryParse
                                            ((this.GridLines.ActiveRow.Cells["LinieNr"].Value).ToString(), out _activate_this_row);
                                    }

                                    decimal _old_moms_pct = 0.00m;
                                    change_item_type _mode = change_item_type.AF_type;

                                    // head_list and _line_list are working copies built from the
                                    // bound header and line tables. They are edited in memory and
                                    // written back to those tables later, and row 0 of head_list
                                    // is the order header.
                                    List<sales_head_class.sales_head_data> head_list = Utilities.list_converter.make_sales_head_data_list_from_table
                                                                               (_ds_head.Tables[_head_table_name]);
                                    List<sales_line_class.sales_line_data> _line_list = Utilities.list_converter.make_sales_line_data_list_from_table
                                                                               (_ds_lines.Tables[_line_table_name]);

                                    // An order without lines does nothing on this path: the header
                                    // is not updated and the combo keeps the new value.
                                    if (_line_list.Count > 0)
                                    {
                                        using (db_conn conn = new db_conn(this.Name))
                                        {
                                            _mode = change_item_type.AF_type;

                                            DataTable _tax_code = new DataTable("tax_code_tmp");
                                            int _new_vat = new_tax_code;
                                            // The new code is set only on the in-memory header
                                            // here; it reaches _ds_head only if the later update
                                            // step runs, so declining the next prompt leaves the
                                            // stored header untouched.
                                            head_list[0].tax_code = new_tax_code;

                                            decimal _vat_rate = 0.00m;
                                            // The rate lookup needs a tax_code column in the
                                            // header list table and a loaded tax code cache. When
                                            // either is missing, or the new code is 0, MomsPct
                                            // keeps the value read from the header table.
                                            if (GlobalFunctionsFunc.ContainColumn("tax_code", _ds_heads_list.Tables[_head_table_name]) && _dt_tax_code.Rows.Count > 0)
                                            {
                                                _tax_code = (_dt_tax_code).Copy();
                                                _tax_code.Clear();

                                                //Get new vat rate
                                                if (_new_vat > 0)
                                                {
                                                    // Finds the new code in the cached table. A rate is
                                                    // taken only when exactly one row matches; zero or
                                                    // several matches give a rate of 0.
                                                    _tax_code = db_tax_code_func.get_tax_code_from_table(_dt_tax_code, _new_vat);
                                                    if (_tax_code != null)
                                                    {
                                                        if (_tax_code.Rows.Count == 1)
                                                            decimal.TryParse(_tax_code.Rows[0]["vat_rate"].ToString(), out _vat_rate);
                                                        else
                                                            _vat_rate = 0.00m;

                                                        // An import offset account on the code forces a
                                                        // header VAT percent of 0. Example: a code with
                                                        // vat_rate 25 and no offset account gives MomsPct
                                                        // 25, while the same code with an offset account
                                                        // gives 0.
                                                        string _vat_offsetaccount = "";
                                                        if (_tax_code.Rows.Count > 0 && _tax_code.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                                            _vat_offsetaccount = (_tax_code.Rows[0]["vat_import_offset_account"]).ToString();

                                                        if (_vat_offsetaccount != "")
                                                            head_list[0].MomsPct = 0.00m;
                                                        else
                                                            head_list[0].MomsPct = _vat_rate;

                                                    }
                                                }
                                            }
                                           
                                            // Despite its name, _old_moms_pct holds the header
                                            // percent after the lookup above, and that value is
                                            // what the loop below copies onto the lines.
                                            _old_moms_pct = head_list[0].MomsPct.Value;

                                            // Second confirmation: only Yes runs the line update,
                                            // and No restores the old code in the combo.
                                            if
                                                    (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?",
                                                     MessageBoxButtons.YesNo,
                                                     MessageBoxIcon.Question)
                                                     == DialogResult.Yes)
                                            {
                                                // The small wait form stays open through the whole
                                                // update and is closed and disposed at the end of
                                                // this branch.
                                                _runWaitForm = new SplashScreen.CWaitFormSmall();
                                                _runWaitForm.Show();
                                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);
                                                _runWaitForm.settext1
                                                                        ("Retter linjer... [ Salgsmodul ]..", 50);
                                               
                                                long identification_id = 0;
                                                bool _update_ok = true;

                                                // Walks the lines from last to first through
                                                // loopTo66, while itm22 counts upward only for the
                                                // progress text. Example: with 3 lines, loopTo66
                                                // takes 2, 1 and 0 while the text reads 1/3, 2/3 and
                                                // 3/3.
                                                for (int itm22 = -1, loopTo66 = (int)(_line_list.Count - 1); loopTo66 >= 0; loopTo66 += -1)
                                                {
                                                    itm22 = itm22 + 1;
                                                    _runWaitForm.settext1(string.Concat("Tjekker og ændre - [ Behandler Linje ", itm22 + 1, "/",
                                                                           _line_list.Count, "].."));
                                                   
                                                    if (_mode == change_item_type.AF_type)
                                                    {
                                                        int tmp_type = 0;
                                                        if (_line_list[loopTo66].Varetype != null)
                                                            int.TryParse(_line_list[loopTo66].Varetype.ToString(), out tmp_type);

                                                        LagerVareTyper itype = 0;
                                                        itype = (LagerVareTyper)tmp_type;

                                                        // Only lines with a nonzero LinieType get the header
                                                        // percent; lines of type 0 keep their own MomsPct.
                                                        // If no line is updated, something_have_changed
                                                        // stays false, and no recalculation, saving or
                                                        // rebinding happens.
                                                        if (_line_list[loopTo66].LinieType != 0)
                                                        {
                                                            _line_list[loopTo66].MomsPct = _old_moms_pct;
                                                            something_have_changed = true;
                                                        }
                                                    }                                                
                                                }

                                                if (something_have_changed)
                                                {
                                                    // Grid events are switched off while the bound line
                                                    // table is rewritten, so the grid's handlers do not
                                                    // fire for each changed cell. They are switched back
                                                    // on after the save loop.
                                                    var eventManager = this.GridLines.EventManager;
            
                                                    if (eventManager.AllEventsEnabled)
                                                        eventManager.AllEventsEnabled = false;

                                                    // _OK carries success through the chain, and each
                                                    // step runs only if the previous one succeeded.
                                                    // _OK_FP starts true and is changed only by the
                                                    // totals step.
                                                    bool _OK = true;
                                                    bool _OK_FP = true;

                                                    if (_OK)
                                                        _OK = BookingFuncs.calc_sales_lines(head_list, _line_list, GlobalVar.round_decimals_to, true, false);

                                                    // Copies the recalculated lines back into the bound
                                                    // line table.
                                                    if (_OK)
                                                        _OK = list_converter.set_datatable_from_sales_line_list(_line_list,
                                                                                                       _ds_lines.Tables[_line_table_name]);

                                                    //Update
                                                    if (_OK && Utilities.list_converter.update_datatable_from_sales_head_list
                                                                                                              (head_list,
                                                                                                               _ds_head, _head_table_name, 0))
                                                    {
                                                        // The header table is accepted before SaveHeader is
                                                        // called, and _OK is set true whatever SaveHeader
                                                        // returns.
                                                        _ds_head.AcceptChanges();
                                                        var _queryResult11 = SaveHeader(conn, 0);
                                                        _OK = true;
                                                    }
                                                    else
                                                        _OK = false;

                                                    // The line table is filled from the list again after
                                                    // the header update, only if the earlier steps
                                                    // succeeded. Its result decides whether totals are
                                                    // calculated.
                                                    if (_OK)
                                                        _OK = list_converter.set_datatable_from_sales_line_list(_line_list, _ds_lines.Tables[_line_table_name]);
                                                    // Totals are calculated from head_list and
                                                    // _line_list over the open connection and written
                                                    // into the header table.
                                                    if (_OK)
                                                        _OK_FP = BookingFuncs.calc_head_totals(conn.cn, head_list, _line_list, _ds_head.Tables[_head_table_name]);

                                                    // _OK_FP is still true when the totals step was
                                                    // skipped, so _head_list is rebuilt from the header
                                                    // table in that case too; only a failed totals
                                                    // calculation keeps the old _head_list.
                                                    if (_OK_FP)
                                                        _head_list = Utilities.list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

                                                    if (_OK)
                                                    {          
                                                        // The header discount from BundRabatPct is passed to
                                                        // each line's inventory update, and it stays 0 when
                                                        // empty.
                                                        decimal _sales_line_discount_pct = 0.00m;
                                                        if (_head_list[0].BundRabatPct != null)
                                                            decimal.TryParse(_head_list[0].BundRabatPct.ToString(), out _sales_line_discount_pct);
                                                      
                                                        // Rows are saved from last to first, and index i
                                                        // serves both the table row and _line_list[i], so
                                                        // the table must keep the list's order and count as
                                                        // just written from it.
                                                        for (int i = (_ds_lines.Tables[_line_table_name].Rows.Count - 1); i >= 0; --i)
                                                        {
                                                            _runWaitForm.settext1(string.Concat("Gemmer - [ Behandler Linje ", i + 1, "/",
                                                                    _ds_lines.Tables[_line_table_name].Rows.Count, "].."));
                                                            
                                                            int queryResult2 = 0;
                                                            // Writes table row i to the database over this
                                                            // connection, keyed on the id column.
                                                            queryResult2 = DbFunctionsAll.DoUpdate_WOC
                                                                                          (_ds_lines.Tables[_line_table_name], i, 1, true, "id", conn.cn);

                                                            string _varenr = _line_list[i].VareNr;
                                                            identification_id = 0;
                                                            if (_line_list[i].identification_id != null)
                                                                long.TryParse(_line_list[i].identification_id.ToString(), out identification_id);                                                            

                                                            // Inventory transactions are refreshed only for
                                                            // lines with an identification id above 0 and a
                                                            // non-empty item number, and the id is passed by
                                                            // ref. A false result marks the update as failed,
                                                            // but the loop carries on with the remaining rows.
                                                            if (identification_id > 0 && _varenr != "")
                                                            {
                                                                _dt_inven_transact = new DataTable();
                                                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id
                                                                                                                  (conn.da, identification_id);

                                                                int order_state = 0;
                                                                // The order status is parsed from the refreshed
                                                                // header; a missing value gives 0.
                                                                int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out order_state);
                                                                if (InventoryFunctions.inven_transactions_from_order_lines_TA
                                                                                                                (_ds_lines.Tables[_line_table_name].Rows[i],
                                                                                                                 _dt_inven_transact, false, this_order_processing,
                                                                                                                 null, order_state, _sales_line_discount_pct,
                                                                                                                 ref identification_id,
                                                                                                                 _head_list[0].FakKundeNr,
                                                                                                                 _head_list[0].FakKundeNavn,
                                                                                                                 0,
                                                                                                                 _head_list[0].Valuta,
                                                                                                                 _head_list[0].Kurs.Value,
                                                                                                                 0,
                                                                                                                 conn.da,
                                                                                                                 conn.cn)
                                                                    )
                                                                { }
                                                                else
                                                                    _update_ok = false;
                                                            }
                                                        }
                                                    }

                                                    // A failure anywhere in the recalculation chain also
                                                    // shows as an error in the wait form.
                                                    if (!_OK)
                                                        _update_ok = false;

                                                    if (!eventManager.AllEventsEnabled)
                                                        eventManager.AllEventsEnabled = true;

                                                    // The line grid is rebuilt from scratch with a new
                                                    // binding source and data set. The lines are
                                                    // reloaded from the database by header id, so the
                                                    // grid shows the saved rows rather than the
                                                    // in-memory table.
                                                    _bs_lines = new BindingSource();
                                                    _ds_lines = new DataSet();
                                                    GridLines.DataSource = null;
                                                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);

                                                    // With header id 0 nothing is stored yet, so the
                                                    // loaded rows are cleared and the grid binds to an
                                                    // empty table.
                                                    if (_head_list[0].id == 0)
                                                    { _dt_lines.Rows.Clear(); } //ny ordre

                                                    // AcceptChanges marks the reloaded rows as unchanged
                                                    // before they are bound.
                                                    _ds_lines.Tables.Add(_dt_lines);
                                                    _ds_lines.AcceptChanges();
                                                    _bs_lines.DataSource = _ds_lines;
                                                    _bs_lines.DataMember = _line_table_name;
                                                    GridLines.SetDataBinding(_bs_lines, "");

                                                    // Finds the previously active line by comparing
                                                    // LinieNr as text. When no row was active,
                                                    // _activate_this_row is 0 and matches only a row
                                                    // whose LinieNr is 0.
                                                    UltraGridRow _urowFound22 =
                                                        (GridLines.Rows.Cast<UltraGridRow>().FirstOrDefault(r => ((r.Cells["LinieNr"].Value).ToString() == _activate_this_row.ToString())));
                                                   
                                                    if (_urowFound22 != null)
                                                    {
                                                        // A matching row hidden by a filter is left alone,
                                                        // and no row is activated.
                                                        if (!_urowFound22.IsFilteredOut)
                                                        {
                                                            _urowFound22.Activate();
                                                            this.GridLines.ActiveRow.Selected = true;
                                                            ScrollRowToMiddle(this.GridLines.ActiveRow);

                                                            // The cell to edit follows the sales settings:
                                                            // delivery date if linedate_field_tab is set, else
                                                            // line type if linetype_field_tab is set, else item
                                                            // number.
                                                            if (sales_settings.linedate_field_tab)
                                                            {
                                                                this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                                this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                            }
                                                            else if (sales_settings.linetype_field_tab)
                                                            {
                                                                this.GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                                this.GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                            }
                                                            else
                                                            {
                                                                this.GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                                this.GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                            }
                                                        }
                                                    }
                                                    else //Nothing - just activate last row
                                                    {
                                                        // Without a match the last row is activated and the
                                                        // chosen cell selected, but edit mode is not
                                                        // entered.
                                                        if (this.GridLines.Rows.Count > 0)
                                                        {
                                                            this.GridLines.Rows[this.GridLines.Rows.Count - 1].Activate();

                                                            if (sales_settings.linedate_field_tab)
                                                            {
                                                                this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                                this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                            }
                                                            else if (sales_settings.linetype_field_tab)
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

                                                // The status text reflects _update_ok; when no line
                                                // needed a change it stays true and success is
                                                // shown.
                                                if (_update_ok)
                                                    _runWaitForm.settext1("Opdater.. [Succesfuldt ].. " +  " [ 'ok' ]" , 200);
                                                else
                                                    _runWaitForm.settext1("Opdater.. [ Fejl ].. ", 200);
                                                _runWaitForm.CloseWaitForm(200);
                                                _runWaitForm.Dispose();
                                            } //end if from spørgsmål om man vil forsætte
                                            else
                                            {
                                                //Restore
                                                this.cb_vat_code.AfterCloseUp -= cb_vat_code_AfterCloseUp;
                                                // The handler is detached around the reset, so
                                                // restoring old_tax_code and moving focus cannot run
                                                // this method again; it is reattached afterwards.
                                                this.cb_vat_code.Value = old_tax_code;
                                                this.tbAlfa3.Focus();
                                                this.cb_vat_code.Focus();
                                                this.cb_vat_code.AfterCloseUp += cb_vat_code_AfterCloseUp;
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    //Ordre afhængige
                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        // Header-only update: the same rate lookup as on the line
                                        // path runs, then the header table is updated, accepted
                                        // and saved. The lines, the grid and _head_list are left
                                        // as they were.
                                        List<sales_head_class.sales_head_data> head_list = Utilities.list_converter.make_sales_head_data_list_from_table
                                                                               (_ds_head.Tables[_head_table_name]);

                                        DataTable _tax_code = new DataTable("tax_code_tmp");
                                        int _new_vat = new_tax_code;
                                        head_list[0].tax_code = new_tax_code;

                                        decimal _vat_rate = 0.00m;
                                        if (GlobalFunctionsFunc.ContainColumn("tax_code", _ds_heads_list.Tables[_head_table_name]) && _dt_tax_code.Rows.Count > 0)
                                        {
                                            _tax_code = (_dt_tax_code).Copy();
                                            _tax_code.Clear();

                                            //Get new vat rate
                                            if (_new_vat > 0)
                                            {
                                                // Exactly one matching code gives its rate, several
                                                // or none give 0, and an import offset account
                                                // forces 0.
                                                _tax_code = db_tax_code_func.get_tax_code_from_table(_dt_tax_code, _new_vat);
                                                if (_tax_code != null)
                                                {
                                                    if (_tax_code.Rows.Count == 1)
                                                        decimal.TryParse(_tax_code.Rows[0]["vat_rate"].ToString(), out _vat_rate);
                                                    else
                                                        _vat_rate = 0.00m;

                                                    string _vat_offsetaccount = "";
                                                    if (_tax_code.Rows.Count > 0 && _tax_code.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                                        _vat_offsetaccount = (_tax_code.Rows[0]["vat_import_offset_account"]).ToString();

                                                    if (_vat_offsetaccount != "")
                                                        head_list[0].MomsPct = 0.00m;
                                                    else
                                                        head_list[0].MomsPct = _vat_rate;

                                                }
                                            }
                                        }

                                        //Update
                                        if (Utilities.list_converter.update_datatable_from_sales_head_list
                                                                                       (head_list,
                                                                                        _ds_head, _head_table_name, 0))
                                        {
                                            _ds_head.AcceptChanges();
                                            // Saved without a wait form; if updating the header
                                            // table fails, nothing is saved.
                                            var _queryResult100 = SaveHeader(conn, 0);
                                        }
                                    }
                                } //end ordre afhængige
                            } //end isyes da der er tilført ny info
                            else
                            {
                                //Restore
                                this.cb_vat_code.AfterCloseUp -= cb_vat_code_AfterCloseUp;
                                // Declining the first prompt restores the old code with the
                                // handler detached, the same way as on the second prompt.
                                this.cb_vat_code.Value = old_tax_code;
                                this.tbAlfa3.Focus();
                                this.cb_vat_code.Focus();
                                this.cb_vat_code.AfterCloseUp += cb_vat_code_AfterCloseUp;
                            }
                        }
                        else
                        {
                            //Have not changed no need to action
                        }
                    }             
            } //end isno
        }

        /// <summary>
        /// Applies the shared grid override settings to the Line grid when its layout is
        /// initialized.
        /// </summary>
        private void Line_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            ultragrid.set_grid_override_settings
                                                         (this.Line, true, true, true, false, null, null);
        }
    }
}
