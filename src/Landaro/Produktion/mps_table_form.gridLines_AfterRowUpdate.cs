/*
 * Handles the material-line grid of the MPS form and the serial-number grid next to it. After a
 * saved line is edited, the changed row is written back and the one inventory transaction linked
 * to it by identification_id is rescaled to head quantity times line quantity. Inserting a line
 * lets the user pick a product, then builds an mps_line and a matching negative inventory
 * transaction that share a new identification_id, saves both inside SqlTracking, and commits or
 * rolls back. The right-click handler decides whether the insert menu item is enabled, from the
 * archive flag and the current MPS status. The methods share form state such as _head_list,
 * _line_list_one, _ds_lines, _identification_id and _runWaitForm.
 */
namespace Landaro.Produktion
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Landaro.DAL;
    using Landaro.Utilities;
    using static Landaro.Utilities.Enities.mps_class;
    using Landaro.Utilities.Enities.tables_class;
    using static Landaro.Utilities.inven_transaction;
    using Landaro.Functions;
    using Landaro.Parameters;
    using Infragistics.Win;
    using Infragistics.Win.UltraMessageBox;
    using Infragistics.Win.UltraWinGrid;
    using Landaro.Utilities.Enities.users;
    using SplashScreen;
    using static Landaro.Utilities.Enities.tax_code_class;

    #endregion

    public partial class mps_table_form : Form
    {
        #region GRID

        #region GridLines

        #region GridLinesEvents

        /// <summary>
        /// Acts only when exactly one line and one head are loaded and the line already has a
        /// database id; a line with id 0 is left alone. The write-back and the transaction update
        /// happen only if at least one column of the current row changed and the row update reports
        /// success.
        /// </summary>
        private void gridLines_AfterRowUpdate(object sender, RowEventArgs e)
        {
            if (_line_list_one.Count() == 1 && _head_list.Count() == 1)
            {
                if(_line_list_one[0].id != 0) //  Existing Line update
                {
                    // A head without a quantity counts as zero, so the linked transaction's
                    // quantity and amounts become zero.
                    decimal hqty = _head_list[0].quantity ?? 0.00m;
                    // quantity_one and cost_price must have values here, because Nullable.Value
                    // throws when they are empty.
                    decimal qty = _line_list_one[0].quantity_one.Value;
                    decimal cost = _line_list_one[0].cost_price.Value;

                    DataRow dr = ((DataRowView)_bs_lines.Current).Row;
                    // The position of the current binding-source row inside the lines table;
                    // DoUpdate_WOC uses it to pick the row to write.
                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);

                    string item_number = "";
                    item_number = _line_list_one[0].item_number;

                    List<DataColumn> dc = null;
                    // Changed columns must be read before the AcceptChanges call below, because
                    // AcceptChanges discards the row's original values and marks every row
                    // Unchanged.
                    dc = list_converter.GetChangedColumns(dr);
                    if (dc.Count > 0)
                    {
                        using (db_conn cDb = new db_conn(this.Name))
                        {
                            // Row states are reset before DoUpdate_WOC is given the table, the row
                            // index and the "id" key column.
                            _ds_lines.Tables[_line_table_name].AcceptChanges();

                            int res = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", cDb.cn);
                            if (res > 0)
                            {
                                // Reset first, because TryParse writes 0 when parsing fails; a
                                // null identification_id turns into an empty string, fails to
                                // parse, and skips the transaction update.
                                _identification_id = 0;
                                Int64.TryParse(_line_list_one[0].identification_id.ToString(), out _identification_id);
                                if (_identification_id > 0)
                                {
                                    _dt_inven_transact = new DataTable();
                                    _dt_inven_transact= db_inven_transactions_func.get_inven_transactions_by_identification_id(cDb.da, _identification_id);
                                    // Only a single matching transaction is changed; if none or
                                    // several are found, the inventory stays as it is, but the
                                    // totals below are still recalculated.
                                    if(_dt_inven_transact.Rows.Count == 1)
                                    {
                                        // Uses the same formula as when the line was inserted, so
                                        // the transaction mirrors the line: head 10, quantity_one
                                        // 2.5 and cost 4 give quantity -25 and both amounts -100.
                                        _dt_inven_transact.Rows[0]["quantity"] = hqty * qty * -1;
                                        _dt_inven_transact.Rows[0]["amount_total"] = hqty  * qty *  cost * -1;
                                        _dt_inven_transact.Rows[0]["amount_total_rv"] =hqty  * qty *  cost * -1;

                                        // AcceptChanges again precedes DoUpdate_WOC, this time for
                                        // row 0 of the transaction table, keyed on "id".
                                        _dt_inven_transact.AcceptChanges();
                                        int res2 = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", cDb.cn);

                                        // The inventory summary for the line's item is rebuilt
                                        // from its transactions after the transaction is
                                        // rewritten.
                                        module_functions.update_invensum_from_inven_transactions_one_product(item_number, cDb.da, cDb.cn, true);
                                    }
                                }
                                // Runs after every successful line update, even when the line has
                                // no linked transaction.
                                calc_total_if_line_is_changed(cDb.da, cDb.cn, false);

                            }
                        }
                    }
                }
            }

   
        }

        #endregion

        #region gridLines_InitializeLayout

        /// <summary>
        /// Hides every column, then shows only "value" as a read-only "Serie nr." column; each
        /// column is passed to GridFilter.@default in turn during the loop.
        /// </summary>
        private void grid_serie_numbers_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            this.grid_serie_numbers.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.grid_serie_numbers.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int c = 0; c <= band.Columns.Count - 1; c++)
            {
                band.Columns[c].Hidden = true;
                GridFilter.@default = band.Columns[c];
            }
            // i goes from 0 to 1, so "value" gets visible position 1.
            i++;
            band.Columns["value"].Header.Caption = "Serie nr.";
            band.Columns["value"].Width = 125;
            band.Columns["value"].Header.VisiblePosition = i;
            band.Columns["value"].Hidden = false;
            band.Columns["value"].CellAppearance.TextHAlign = HAlign.Left;
            // ActivateOnly lets the cell be focused and its text selected but not edited.
            band.Columns["value"].CellActivation = Activation.ActivateOnly;

            #region Gridlayout

            // The shared override settings are applied first, so the settings after this call take
            // precedence over them.
            ultragrid.set_grid_override_settings(grid_serie_numbers, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);
            this.grid_serie_numbers.DisplayLayout.ShowDeleteRowsPrompt = false;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.EditAndSelectText;

            #endregion
        }

        #endregion

        #region InsertNewRowIntoGrid

        /// <summary>
        /// Does nothing for archived MPS records. Otherwise it clears the temporary row, asks for a
        /// product, and, if one is chosen and exactly one head and an active MPS row exist, saves a
        /// new line with its inventory transaction and puts the cursor in its quantity_one cell.
        /// </summary>
        private void InsertNewRowIntoGrid()
        {
            if (_is_archive == false)
            {
                remove_tmp_row(true);
                string no = "";

                #region F5 search products

                // The wait form covers the product cache load and is closed and disposed before
                // the search dialog opens.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                #region load varer
                _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                // The product list is fetched only when the shared dataset has no "VARE" table
                // yet; later calls reuse the cached table.
                if (GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                {
                    GlobalVar._dsStaticVare = new DataSet();
                    GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(Landaro.Utilities.active_status.All);
                    GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                    GlobalVar._dsStaticVare.AcceptChanges();
                }
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                #endregion

                DialogResult ret = DialogResult.None;
                // The search returns a product number; it is kept only when the dialog ends with
                // OK, so on cancel no stays empty and nothing is inserted.
                string PostNo = F5_search.search_of_products("", ref ret, this.Name);
                if (ret == DialogResult.OK)
                {
                    no = PostNo;
                }

                #endregion

                if (no != "" && this.grid_mps_table_list.ActiveRow != null && _head_list.Count == 1)
                {
                    // Lo word 100 with scale 2 gives 1.00, used as the default quantity_one and as
                    // the factor in every quantity and amount below.
                    decimal _one = new decimal(100, 0, 0, false, 2);

                    int tax_group = 0;
                    if (GlobalVar.tax_code_list != null)
                    {
                        List<tax_code_data> tax_code_list_selected = new List<tax_code_data>();
                        // Picks the active company's tax code that has a zero VAT rate and whose
                        // lower-cased short code equals the literal; tax_group stays 0 unless
                        // exactly one code matches.
                        tax_code_list_selected = GlobalVar.tax_code_list.Where(x => x.Company == GlobalVar.ActiveId && x.vat_rate == 0.00M && x.vat_short_code.ToLower() == "momsfri").ToList();
                        if (tax_code_list_selected.Count == 1)
                            tax_group = tax_code_list_selected[0].id;
                    }


                    using (db_conn cDb = new db_conn(Name))
                    {
                        int def_location = inventory_settings.default_location;

                        DataTable dtVare = new DataTable();
                        // If the product number does not resolve to exactly one product, the
                        // method ends without saving anything and without a message.
                        dtVare = db_products_func.get_product_by_product_no(no, true, cDb.da);
                        if (dtVare.Rows.Count == 1)
                        {
                            int hvd_id = 0;
                            // Values are parsed from their text, so a value that fails to parse
                            // becomes 0 instead of throwing.
                            Int32.TryParse(_head_list[0].id.ToString(), out hvd_id);

                            decimal hvd_qty = new decimal(0, 0, 0, false, 2);
                            if (_head_list[0].quantity.HasValue)
                                decimal.TryParse(_head_list[0].quantity.ToString(), out hvd_qty);

                            int hvd_line_no = 0;
                            Int32.TryParse(_head_list[0].annex_no.ToString(), out hvd_line_no);

                            string item_name = "";
                            if (dtVare.Rows[0]["Navn"] != System.DBNull.Value)
                                item_name = dtVare.Rows[0]["Navn"].ToString();
                            
                            int item_type = 0;
                            if (dtVare.Rows[0]["VareType"] != System.DBNull.Value)
                                Int32.TryParse(dtVare.Rows[0]["VareType"].ToString(), out item_type);

                            // Location falls back to the inventory default when the product has
                            // none (-1) or a value of 0 or less; without the multi-store licence
                            // the default is always used.
                            int location_id = -1;
                            if (dtVare.Rows[0]["Lokation"] != System.DBNull.Value)
                                Int32.TryParse(dtVare.Rows[0]["Lokation"].ToString(), out location_id);
                            if (location_id <= 0) location_id = def_location;
                            if (LicenseUtils.ModMultiStore == false)
                                location_id = def_location;

                            decimal cost_price = new decimal(0, 0, 0, false, 2);
                            if (dtVare.Rows[0]["StdKost"] != System.DBNull.Value)
                                decimal.TryParse(dtVare.Rows[0]["StdKost"].ToString(), out cost_price);

                            string posting_text = "MPS";

                            // Pending grid edits are accepted, then _line_list is rebuilt from the
                            // table, so it holds the existing lines plus the new one; only the
                            // line with id 0 is created later.
                            _ds_lines.AcceptChanges();

                            _line_list = new List<mps_line>();
                            _line_list = list_converter.make_mps_line_list_from_table(_ds_lines.Tables[_line_table_name]);

                            int line_no = 0;
                            // The new line number is the last grid row's line_no plus one, so a
                            // last value of 7 gives 8; an empty grid starts at 0.
                            if (this.gridLines.Rows.Count > 0)
                            {
                                int i2 = 0;
                                Int32.TryParse(this.gridLines.Rows[this.gridLines.Rows.Count - 1].Cells["line_no"].Value.ToString(), out i2);
                                line_no = i2 + 1;
                            }
                            else
                            {
                                line_no = 0;
                            }

                            // One new identification_id is stored on both the line and the
                            // transaction; gridLines_AfterRowUpdate later finds the transaction
                            // through it.
                            _identification_id = db_no_serie_func.Get_Next_identification_id(cDb.da);

                            mps_line line = new mps_line();
                            line.Company = Landaro.Utilities.GlobalVar.ActiveId;
                            line.batch_number = "";
                            line.cost_price = cost_price;
                            line.c_by = GlobalVar._CurrentUserId;
                            line.c_date = DateTime.Today;
                            line.Dim = "";
                            line.hvd_id = hvd_id;
                            line.identification_id = _identification_id;
                            line.item_group = 0;
                            line.item_name = item_name;
                            line.item_number = no;
                            line.item_type = item_type;
                            line.line_no = line_no;
                            line.location_id = location_id;
                            line.m_by = GlobalVar._CurrentUserId;
                            line.m_date = DateTime.Today;
                            // Line quantity is head quantity times 1.00, so a head of 12 gives
                            // 12.00.
                            line.quantity = hvd_qty * _one;
                            line.quantity_done = new decimal(0, 0, 0, false, 2); 
                            line.quantity_finish = new decimal(0, 0, 0, false, 2);
                            line.quantity_one = _one;
                            line.quantity_used = new decimal(0, 0, 0, false, 2);
                            line.serial_number = "";
                            line.trans_akt = 0;

                            _line_list.Add(line);

                            #region inventory transactions

                            // The list holds only the new transaction; after a successful commit
                            // the inventory summaries are refreshed from it.
                            list_inven_transactions = new List<InvenTransactions>();

                            InvenTransactions trans_line = new InvenTransactions();

                            trans_line.Company = Landaro.Utilities.GlobalVar.ActiveId;
                            trans_line.trans_date = DateTime.Today;
                            trans_line.item_number = no;
                            trans_line.posting_text = posting_text + " (V:" + no + " N:" + item_name + ")";
                            trans_line.location_id = location_id;
                            // Line type is 0 when the head quantity is positive, and 1 for zero or
                            // negative quantities.
                            trans_line.line_type = (hvd_qty > 0 ? 0 : 1);
                            trans_line.line_status = (Int32)Inven_trans_line_status.Endelig;
                            trans_line.annex_no = hvd_line_no;
                            trans_line.currency = GlobalVar.ActiveStdValuta;
                            // Lo word 10000 with scale 2 gives an exchange rate of 100.00.
                            trans_line.exchange_rate = new decimal(10000, 0, 0, false, 2);
                            // Stock leaves inventory, so the values are negated: head 12 and cost
                            // 3.50 give quantity -12 and amounts -42.
                            trans_line.quantity = hvd_qty * _one * -1;
                            trans_line.dimension = "";
                            trans_line.serial_number = "";
                            trans_line.batch_number = "";
                            trans_line.closed = false;
                            trans_line.cost_price = cost_price;
                            trans_line.sales_price = new decimal(0, 0, 0, false, 2); ;
                            trans_line.sales_price_rv = new decimal(0, 0, 0, false, 2); ;
                            trans_line.amount_total = hvd_qty * _one * cost_price * -1;
                            trans_line.amount_total_rv = hvd_qty * _one * cost_price * -1;
                            trans_line.vat_code = "";
                            trans_line.vat_amount = new decimal(0, 0, 0, false, 2); ;
                            trans_line.vat_amount_rv = new decimal(0, 0, 0, false, 2); ;
                            trans_line.line_discount = new decimal(0, 0, 0, false, 2); 
                            trans_line.bottom_discount = new decimal(0, 0, 0, false, 2); 
                            trans_line.account = "";
                            trans_line.account_name = "";
                            trans_line.line_action = (Int32)Hvd_line_action.skabelse;
                            trans_line.trans_akt = 0;
                            trans_line.identification_id = _identification_id;
                            trans_line.c_date = DateTime.Now;
                            trans_line.c_by = GlobalVar._CurrentUserId;
                            trans_line.m_date = DateTime.Now;
                            trans_line.m_by = GlobalVar._CurrentUserId;
                            trans_line.tax_code = tax_group;

                            list_inven_transactions.Add(trans_line);

                            #endregion

                            #region Save to database

                            // Everything saved from here until CommitTransAction or
                            // RollBackTracking is grouped in one tracked transaction, so a failure
                            // in either loop undoes the whole insert.
                            SqlTracking.StartTrackingOpen();

                            bool ok = true;
                            bool take_time = false;
                            bool is_skabelse = false;

                            #region MPS lines

                            // Only unsaved lines (id 0) are written, into "mps_line_tmp"; the
                            // first failure stops the loop and blocks the inventory step.
                            foreach (mps_line mpsl in _line_list)
                            {
                                if (mpsl.id == 0)
                                {
                                    if (db_mps_func.create_mps_line(mpsl, "mps_line_tmp") == false)
                                    {
                                        ok = false;
                                        break;
                                    }
                                }
                            }

                            #endregion

                            #region Inventory posting lines

                            if (ok)
                            {
                                if (list_inven_transactions != null)
                                {
                                    if (list_inven_transactions.Count() > 0)
                                    {
                                        if (take_time)
                                        {
                                            _runWaitForm = new CWaitFormSmall();
                                            _runWaitForm.Show();
                                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                                        }
                                        Inven_trans_line_status line_status = Inven_trans_line_status.Deleted;
                                        int i = 0;
                                        foreach (InvenTransactions itrans in list_inven_transactions)
                                        {
                                            line_status = (Inven_trans_line_status)itrans.line_status.Value;
                                            i++;
                                            if (take_time) _runWaitForm.settext1("Opdatere lagerpost " + " - [ Behandler Linje " + i + "/" + list_inven_transactions.Count() + "]..");

                                            // A transaction with an id is updated and one without
                                            // is created; the first failure stops the loop and
                                            // sets ok to false.
                                            if (itrans.id != 0)
                                            {
                                                if (db_inven_transactions_func.update_inven_transaction(itrans) == false)
                                                {
                                                    ok = false;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (db_inven_transactions_func.create_inven_transaction(itrans) == false)
                                                {
                                                    ok = false;
                                                    break;
                                                }
                                            }
                                        }
                                        if (take_time)
                                        {
                                            _runWaitForm.CloseWaitForm(10);
                                            _runWaitForm.Dispose();
                                        }
                                    }
                                }
                            }

                            #endregion

                            if (ok)
                            {
                                // Only after a commit are the inventory summaries refreshed for
                                // each item in the list, the record reloaded with IndlaesBilag,
                                // and the totals recalculated; after a rollback none of these run.
                                SqlTracking.CommitTransAction();

                                foreach (InvenTransactions it in list_inven_transactions)
                                {
                                    module_functions.update_invensum_from_inven_transactions_one_product(it.item_number, cDb.da, true);
                                }

                                IndlaesBilag(cDb.da, cDb.cn);
                                calc_total_if_line_is_changed(cDb.da, cDb.cn, false);
                            }
                            else
                            {
                                is_skabelse = true;
                                SqlTracking.RollBackTracking();
                            }

                            #endregion

                            #region Update form
                            // Focus moves to the last grid row's quantity_one cell and edit mode
                            // starts, so the user can type the quantity at once; this runs whether
                            // the save succeeded or not.
                            int i3 = this.gridLines.Rows.Count;
                            if (i3 > 0)
                            {
                                UltraGridRow last_row = this.gridLines.Rows.Last();

                                last_row.Activate();
                                ((UltraGridRow)last_row).Selected = true;

                                if (last_row != null)
                                {
                                    last_row.Cells["quantity_one"].Activate();
                                    ((UltraGridCell)last_row.Cells["quantity_one"]).Selected = true;
                                }

                                this.gridLines.PerformAction(UltraGridAction.EnterEditMode);
                            }


                            #endregion

                        }
                    }
                }

            }
        }



        #endregion

        #region Contextmenu

        /// <summary>
        /// The context-menu item starts the same insert flow, with all of its checks.
        /// </summary>
        private void insert_line_at_bottom_Click(object sender, EventArgs e)
        {
            InsertNewRowIntoGrid();
        }

        /// <summary>
        /// Hit-tests the mouse position to find the row under the cursor. On a right click over a
        /// data row of a record that is not archived, the insert item is shown, and enabled only
        /// while the MPS status is at or below not_scheduled. In every other right-click case the
        /// item is disabled.
        /// </summary>
        private void gridLines_MouseDown(object sender, MouseEventArgs e)
        {
            UIElement currentuiElement;
            UltraGridRow dataRow;
            UltraGridColumn dataColumn;
            currentuiElement = this.gridLines.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            dataColumn = currentuiElement.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            dataRow = currentuiElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            if (e.Button == MouseButtons.Right)
            {
                if (_is_archive == false)
                {
                    if (dataRow != null && dataRow.IsDataRow)
                    {
                        if ((int)_mps_status_enum_crrent <= (int)mps_status.not_scheduled)
                        {
                            this.context_menu_lines.Items["insert_line_at_bottom"].Enabled = true;
                            this.context_menu_lines.Items["insert_line_at_bottom"].Visible = true;
                        }
                        else
                        {
                            this.context_menu_lines.Items["insert_line_at_bottom"].Enabled = false;
                            this.context_menu_lines.Items["insert_line_at_bottom"].Visible = true;
                        }

                        // The clicked row is selected in all cases but activated only when it is
                        // editable, so a NoEdit row does not take focus.
                        dataRow.Selected = true;
                        if(dataRow.Activation != Activation.NoEdit)
                            dataRow.Activated = true;
                    }
                    else
                    {
                        this.context_menu_lines.Items["insert_line_at_bottom"].Enabled = false;
                    }
                }
                else
                    this.context_menu_lines.Items["insert_line_at_bottom"].Enabled = false;
            }

        }
        #endregion


        #region Code From


        #endregion

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// The designer components container is disposed only on an explicit dispose, not from the
        /// finalizer; base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region LangInit
        #endregion
    }
}
