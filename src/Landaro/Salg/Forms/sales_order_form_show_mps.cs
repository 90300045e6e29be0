/*
 * Two handlers let the user change the production category or the part list of the active order
 * line, but only when the production 2 module is licensed. Both require exactly one line in
 * _line_list, a product line type, and a list-type product with own_production equal to 1. The
 * product row is cached in _product and reloaded only when its item number differs from the grid
 * row's. The category handler recalculates the lines and writes them into the grid's DataTable. It
 * then opens the category dialog, saves the pick list in a tracked transaction, updates prices and
 * description on _line_list[0], and saves that row. The part-list handler opens the pick list
 * dialog, then either saves a changed list in a tracked transaction or only keeps it in
 * _mps_salesline_pick_list.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Produktion;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.mps_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using static Landaro.Utilities.SystemEnums;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Lets the user choose a production category for the active line. It is refused without
        /// the license and blocked once production exists for the line.
        /// </summary>
        private void show_mps_category_Click(object sender, EventArgs e)
        {
            if (LicenseUtils.ModProduktion_2)
            {
                List<string> lines = new List<string>();
                bool mps_in_use = false;
                string selected_line = "";
                string line_production = "";

                // selected_line stays an empty string, not null, when there is no active row or no
                // EkspNr value, so StartsWith below can be called on it.
                if ((GridLines.ActiveRow != null) && (GridLines.ActiveRow.Cells["EkspNr"].Value != null)) selected_line = GridLines.ActiveRow.Cells["EkspNr"].Value.ToString();
                // An EkspNr beginning with "P|" marks a line that already has a production. For
                // example, "P|1234" splits into "P" and "1234", and 1234 is named in the warning
                // instead of opening the dialog.
                if (selected_line.StartsWith("P|"))
                {
                    char[] delimiters = { '|' };
                    string[] split = selected_line.Split(delimiters);
                    line_production = "";
                    // Any other part count, such as three parts from "P|12|3", leaves the number
                    // empty in the message.
                    if (split.Length == 2) line_production = split[1];
                    mps_in_use = true;
                    MessageBoxLandaroUtil.Show("Advarsel!", "Produktion " + line_production + " er oprettet til denne linje!\n\nKategori/stykliste kan ikke ændres, når produktion er oprettet!!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    RemoveTmpLine(true);

                    // Clearing the active cell takes the grid out of cell editing before the row's
                    // values are read and rewritten below.
                    if (GridLines.ActiveCell != null) GridLines.ActiveCell = null;

                    // Exactly one line is required because every later step reads and writes
                    // _line_list[0] as the active row's line.
                    if ((GridLines.ActiveRow != null) && (_line_list.Count == 1))
                    {
                        _FakturaLineTypes_now = GetEnumFromDescription<FakturaLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                        if (_FakturaLineTypes_now == FakturaLineTypes.Produkt)
                        {
                            // An empty item number on the row ends the handler without any change.
                            string res = GridLines.ActiveRow.Cells["VareNr"].Text;
                            if (res != "")
                            {
                                using (db_conn conn = new db_conn(Name))
                                {
                                    // _product caches the last loaded product row. It is reloaded
                                    // when it is null, has no rows, or holds a different VareNr,
                                    // so repeated clicks on the same item skip the query.
                                    if (_product != null)
                                    {
                                        if (_product.Rows.Count > 0)
                                        {
                                            if (_product.Rows[0]["VareNr"].ToString() != res)
                                            {
                                                _product = db_products_func.get_product_by_no(res, _product_active_if_not_active, conn.da, conn.cn);
                                            }
                                        }
                                        else
                                        {
                                            _product = db_products_func.get_product_by_no(res, _product_active_if_not_active, conn.da, conn.cn);
                                        }
                                    }
                                    else
                                    {
                                        _product = db_products_func.get_product_by_no(res, _product_active_if_not_active, conn.da, conn.cn);
                                    }

                                    // If the lookup finds no product row, nothing further happens.
                                    if (_product.Rows.Count > 0)
                                    {
                                        short vare_type = -1;
                                        // short.TryParse writes 0 into vare_type when the text
                                        // does not parse, so an unparsable type is cast to enum
                                        // value 0, not -1.
                                        short.TryParse(_product.Rows[0]["VareType"].ToString(), out vare_type);
                                        LagerVareTyper vt = default(LagerVareTyper);
                                        vt = default(LagerVareTyper);
                                        vt = (LagerVareTyper)vare_type;
                                        int own_production = 0;
                                        // own_production stays 0 when the column is DBNull or not
                                        // an integer. Only the value 1 continues.
                                        if (_product.Rows[0]["own_production"] != DBNull.Value) int.TryParse(_product.Rows[0]["own_production"].ToString(), out own_production);
                                        // Only list-type products made in own production reach the
                                        // category dialog.
                                        if (vt == LagerVareTyper.Liste)
                                        {
                                            if (own_production == 1)
                                            {
                                                // When the mps setting own_production_category_popup
                                                // is off, the click does nothing more.
                                                if (mps_settings.own_production_category_popup)
                                                {
                                                    string entrie = "";
                                                    // The product's entrie value, or an empty string
                                                    // when it is DBNull, selects the table entry. The
                                                    // entry's production_variant feeds the dialog, and a
                                                    // production_variant of 0 ends the handler here.
                                                    if (_product.Rows[0]["entrie"] != DBNull.Value) entrie = _product.Rows[0]["entrie"].ToString();
                                                    table_entries.Item_Entrie item_Entrie = new table_entries.Item_Entrie();
                                                    item_Entrie = table_entries.item_entrie.get_entrie(entrie);

                                                    if (item_Entrie.production_variant != 0)
                                                    {
                                                        // The lines are recalculated with
                                                        // GlobalVar.round_decimals_to before the dialog
                                                        // opens, so the row written to the DataTable next
                                                        // carries current totals.
                                                        bool recalc = module_functions.calc_sales_lines(_head_list, _line_list, GlobalVar.round_decimals_to, true, true);
                                                        //the following two statements sets the current row
                                                        DataRowView selectedrow = (System.Data.DataRowView)_bs_lines.Current;
                                                        DataRow selectedrow2 = selectedrow.Row;
                                                        // _row_index is the position of the binding source's
                                                        // current row in the lines table. Both DataTable
                                                        // writes and the final DoUpdate_WOC call rely on it,
                                                        // so it must be taken before either write.
                                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(selectedrow2);

                                                        // Detaching AfterCellUpdate stops the form's
                                                        // cell-update handler from firing for each cell the
                                                        // DataTable write changes. It is reattached right
                                                        // after the write.
                                                        GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
                                                        // The result of this first write is not used. It
                                                        // only pushes the recalculated _line_list into the
                                                        // grid's table before the dialog opens.
                                                        if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                        {
                                                        }
                                                        GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);

                                                        Line.Refresh();
                                                        // UpdateData pushes pending grid changes to the
                                                        // bound data before the dialog reads the line.
                                                        GridLines.UpdateData();

                                                        // These values are filled by whichever dialog branch
                                                        // runs. The _db values hold the line's current
                                                        // prices for comparison and stay 0 when the line has
                                                        // none.
                                                        decimal cost_price = 0.00M;
                                                        decimal sales_price = 0.00M;
                                                        decimal cost_price_db = 0.00M;
                                                        decimal sales_price_db = 0.00M;
                                                        string description = "";
                                                        bool choose_new_category = false;
                                                        bool price_is_changed = false;

                                                        // The dialog receives the header variant type, the
                                                        // product's variant and names, the line's item
                                                        // number, and the head and line ids that identify
                                                        // this order line's pick list.
                                                        mps_category_choose mps_Category_Choose = new mps_category_choose(variant_type.mps_category_header_variant,
                                                                item_Entrie.production_variant,
                                                                _product.Rows[0]["Navn"].ToString(),
                                                                item_Entrie.production_variant_item_name,
                                                                _line_list[0].VareNr,
                                                                _head_list[0].id,
                                                                _line_list[0].id);

                                                        mps_Category_Choose.ShowDialog();
                                                        if (mps_Category_Choose.DialogResult == DialogResult.OK)
                                                        {
                                                            choose_new_category = false;
                                                            // A new category counts as chosen when any pick list
                                                            // entry's VareNr differs from its VareNr_org. One
                                                            // difference is enough, so the loop stops there.
                                                            foreach (mps_sales_pick_list_class mpsspl in mps_Category_Choose._mps_Sales_Pick_List_List)
                                                            {
                                                                if (mpsspl.VareNr != mpsspl.VareNr_org)
                                                                {
                                                                    choose_new_category = true;
                                                                    break;
                                                                }
                                                            }

                                                            // _has_data_when_opened separates a line that
                                                            // already had a stored pick list from one that had
                                                            // none. The unchanged-category case only matters for
                                                            // the first.
                                                            if (mps_Category_Choose._has_data_when_opened)
                                                            {
                                                                if (choose_new_category)
                                                                {
                                                                    // All pick list writes share one tracked
                                                                    // transaction. Entries with id 0 are created and the
                                                                    // others updated. The first failure stops the loop,
                                                                    // and the rollback undoes every write before it.
                                                                    DBTransactionTracking.StartTracking();
                                                                    bool OperationSuccess = true;
                                                                    foreach (mps_sales_pick_list_class mpsspl in mps_Category_Choose._mps_Sales_Pick_List_List)
                                                                    {
                                                                        if (mpsspl.id != 0)
                                                                        {
                                                                            if (!db_mps_func.update_mps_sales_pick_list(mpsspl))
                                                                            {
                                                                                OperationSuccess = false;
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (!db_mps_func.create_mps_sales_pick_list(mpsspl))
                                                                            {
                                                                                OperationSuccess = false;
                                                                                break;
                                                                            }
                                                                        }
                                                                    }

                                                                    // After a rollback the user is told, and
                                                                    // choose_new_category is reset below. That keeps the
                                                                    // line's prices and description unchanged.
                                                                    if (OperationSuccess) DBTransactionTracking.CommitTransAction(); else
                                                                    {
                                                                        DBTransactionTracking.RollBackTracking();
                                                                        MessageBoxLandaroUtil.Show("Information", "Fejl gemme stykliste i database",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                    }
                                                                    // new category choosen
                                                                    cost_price = mps_Category_Choose._cost_price_after_calc;
                                                                    // The dialog's calculated prices for the new
                                                                    // category are applied to the line only after the
                                                                    // dialog is disposed, and only if the save
                                                                    // succeeded.
                                                                    sales_price = mps_Category_Choose._sales_price_after_calc;
                                                                    description = mps_Category_Choose.lValgtVariants.Text;
                                                                    // Betegnelse takes the dialog's label of selected
                                                                    // variants only when every pick list write
                                                                    // succeeded.
                                                                    if (OperationSuccess) _line_list[0].Betegnelse = description;
                                                                    else choose_new_category = false;
                                                                }
                                                                else
                                                                {
                                                                    // old category choosen
                                                                    price_is_changed = false;
                                                                    // When the old category is kept, the dialog's
                                                                    // default calculated prices replace the line's
                                                                    // prices only where they differ. For example, a line
                                                                    // with Pris 150 and a default sales price of 140
                                                                    // gets Pris 140, and price_is_changed becomes true.
                                                                    cost_price = mps_Category_Choose._cost_price_default_calc;
                                                                    sales_price = mps_Category_Choose._sales_price_default_calc;
                                                                    // A null VareKøbsPris leaves cost_price_db at 0, so
                                                                    // any non-zero default cost counts as a change.
                                                                    if (_line_list[0].VareKøbsPris.HasValue) decimal.TryParse(_line_list[0].VareKøbsPris.ToString(), out cost_price_db);
                                                                    if (cost_price_db != cost_price)
                                                                    {
                                                                        _line_list[0].VareKøbsPris = cost_price;
                                                                        price_is_changed = true;
                                                                    }
                                                                    if (_line_list[0].Pris.HasValue) decimal.TryParse(_line_list[0].Pris.ToString(), out sales_price_db);
                                                                    if (sales_price_db != sales_price)
                                                                    {
                                                                        _line_list[0].Pris = sales_price;
                                                                        price_is_changed = true;
                                                                    }
                                                                    description = mps_Category_Choose.lValgtVariants.Text;
                                                                    // After the default prices and text are set, the
                                                                    // stored pick list for this head id and line id is
                                                                    // deleted. A failed delete only shows a message, and
                                                                    // the price updates still stand.
                                                                    _line_list[0].Betegnelse = description;


                                                                    // slet
                                                                    if (!db_mps_func.delete_mps_sales_pick_list(_head_list[0].id, _line_list[0].id, conn.da))
                                                                        MessageBoxLandaroUtil.Show("Information", "Fejl ved sletning af mps salgslinje stykliste!",
                                                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // no data
                                                                if (choose_new_category)
                                                                {
                                                                    // With no stored list and a changed category, the
                                                                    // same create-or-update loop runs in one tracked
                                                                    // transaction. With no change, nothing is written
                                                                    // and the prices stay as they were.
                                                                    DBTransactionTracking.StartTracking();
                                                                    bool OperationSuccess = true;
                                                                    foreach (mps_sales_pick_list_class mpsspl in mps_Category_Choose._mps_Sales_Pick_List_List)
                                                                    {
                                                                        if (mpsspl.id != 0)
                                                                        {
                                                                            if (!db_mps_func.update_mps_sales_pick_list(mpsspl))
                                                                            {
                                                                                OperationSuccess = false;
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (!db_mps_func.create_mps_sales_pick_list(mpsspl))
                                                                            {
                                                                                OperationSuccess = false;
                                                                                break;
                                                                            }
                                                                        }
                                                                    }

                                                                    if (OperationSuccess) DBTransactionTracking.CommitTransAction(); else
                                                                    {
                                                                        DBTransactionTracking.RollBackTracking();
                                                                        MessageBoxLandaroUtil.Show("Information", "Fejl gemme stykliste i database",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                    }
                                                                    // new category choosen
                                                                    cost_price = mps_Category_Choose._cost_price_after_calc;
                                                                    sales_price = mps_Category_Choose._sales_price_after_calc;
                                                                    description = mps_Category_Choose.lValgtVariants.Text;
                                                                    if (OperationSuccess) _line_list[0].Betegnelse = description;
                                                                    else choose_new_category = false;
                                                                }
                                                            }
                                                        }
                                                        // Every dialog field needed is copied into locals
                                                        // before this Dispose, and only those copies are
                                                        // used afterwards.
                                                        mps_Category_Choose.Dispose();

                                                        // Once a new category is saved, its calculated
                                                        // prices replace the line's cost and sales price
                                                        // where they differ, compared the same way as in the
                                                        // default case.
                                                        if (choose_new_category)
                                                        {
                                                            price_is_changed = false;
                                                            if (_line_list[0].VareKøbsPris.HasValue) decimal.TryParse(_line_list[0].VareKøbsPris.ToString(), out cost_price_db);
                                                            if (cost_price_db != cost_price)
                                                            {
                                                                _line_list[0].VareKøbsPris = cost_price;
                                                                price_is_changed = true;
                                                            }
                                                            if (_line_list[0].Pris.HasValue) decimal.TryParse(_line_list[0].Pris.ToString(), out sales_price_db);
                                                            if (sales_price_db != sales_price)
                                                            {
                                                                _line_list[0].Pris = sales_price;
                                                                price_is_changed = true;
                                                            }
                                                        }


                                                        // The lines are recalculated a second time only when
                                                        // a price actually changed.
                                                        if (price_is_changed)
                                                            recalc = module_functions.calc_sales_lines(_head_list, _line_list, GlobalVar.round_decimals_to, true, true);


                                                        // The handler is detached again for the second
                                                        // write, which also saves the row. After
                                                        // AcceptChanges, DoUpdate_WOC is called on the lines
                                                        // table with _row_index, 1, true and "id" over the
                                                        // handler's open connection.
                                                        GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
                                                        if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                        {
                                                            _ds_lines.AcceptChanges();
                                                            ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", conn.cn);
                                                        }
                                                        GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);


                                                        // Refreshing the line view and grid shows the saved
                                                        // prices and description.
                                                        Line.Refresh();
                                                        GridLines.Refresh();
                                                        GridLines.UpdateData();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else MessageBoxLandaroUtil.Show("Licenstjek!", "Licens til Produktion 2 mangler",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Opens the part list dialog for the active product line and keeps or saves the resulting
        /// list. It needs the production 2 license, one line in _line_list, and a list-type product
        /// with own_production equal to 1.
        /// </summary>
        private void show_mps_partlist_Click(object sender, EventArgs e)
        {
            if (LicenseUtils.ModProduktion_2)
            {
                // This handler needs an active cell, not just an active row, and it does not clear
                // that cell before reading the row.
                if ((GridLines.ActiveCell != null) && (_line_list.Count == 1))
                {
                    _FakturaLineTypes_now = GetEnumFromDescription<FakturaLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                    if (_FakturaLineTypes_now == FakturaLineTypes.Produkt)
                    {
                        string res = GridLines.ActiveRow.Cells["VareNr"].Text;
                        int res1 = -1;
                        // res1 is the grid row's id. It is -1 when the id cell has no value, and 0
                        // when the value is not numeric, because TryParse writes 0 on failure.
                        if (GridLines.ActiveRow.Cells["id"].Value != null) int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out res1);
                        if (res != "")
                        {
                            using (db_conn conn = new db_conn(Name))
                            {
                                // This is the same _product cache check as in the category
                                // handler. A cached row for the same VareNr is reused without a
                                // query.
                                if (_product != null)
                                {
                                    if (_product.Rows.Count > 0)
                                    {
                                        if (_product.Rows[0]["VareNr"].ToString() != res)
                                        {
                                            _product = db_products_func.get_product_by_no(res, _product_active_if_not_active, conn.da, conn.cn);
                                        }
                                    }
                                    else
                                    {
                                        _product = db_products_func.get_product_by_no(res, _product_active_if_not_active, conn.da, conn.cn);
                                    }
                                }
                                else
                                {
                                    _product = db_products_func.get_product_by_no(res, _product_active_if_not_active, conn.da, conn.cn);
                                }

                                if (_product.Rows.Count > 0)
                                {
                                    short vare_type = -1;
                                    short.TryParse(_product.Rows[0]["VareType"].ToString(), out vare_type);
                                    LagerVareTyper vt = default(LagerVareTyper);
                                    vt = default(LagerVareTyper);
                                    vt = (LagerVareTyper)vare_type;
                                    int own_production = 0;
                                    if (_product.Rows[0]["own_production"] != DBNull.Value) int.TryParse(_product.Rows[0]["own_production"].ToString(), out own_production);
                                    if (vt == LagerVareTyper.Liste)
                                    {
                                        if (own_production == 1)
                                        {
                                            // The dialog opens for the line's item number, the
                                            // order head id and the grid row id res1.
                                            mps_sales_pick_list_form mpsspl = new mps_sales_pick_list_form(_line_list[0].VareNr, _head_list[0].id, res1);
                                            if (mpsspl.ShowDialog() == DialogResult.OK)
                                            {
                                                // On OK with a changed list, a copy of the dialog's
                                                // list is kept. A non-empty copy is then created in
                                                // the database entry by entry.
                                                if (mpsspl._list_is_changed)
                                                {
                                                    _mps_salesline_pick_list = new List<mps_sales_pick_list_class>(mpsspl._mps_Sales_Pick_List_List);
                                                    if (_mps_salesline_pick_list.Count() > 0)
                                                    {
                                                        try
                                                        {
                                                            DBTransactionTracking.StartTracking();
                                                            bool err = true;
                                                            foreach (mps_sales_pick_list_class mpsspl_item in _mps_salesline_pick_list)
                                                            {
                                                                // Every entry is attempted, even after a failure.
                                                                // err ends true only if all creates succeed, and any
                                                                // single failure rolls back the whole batch.
                                                                if (!db_mps_func.create_mps_sales_pick_list(mpsspl_item)) err = false;
                                                            }
                                                            if (err) DBTransactionTracking.CommitTransAction(); else
                                                            {
                                                                DBTransactionTracking.RollBackTracking();
                                                                MessageBoxLandaroUtil.Show("Information", "Fejl gemme stykliste i database",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            // An exception from any create also rolls back the
                                                            // tracked transaction and shows the same message.
                                                            DBTransactionTracking.RollBackTracking();
                                                            MessageBoxLandaroUtil.Show("Information", "Fejl gemme stykliste i database",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        }
                                                    }
                                                }
                                                else if (!mpsspl._list_is_changed)
                                                {
                                                    // On OK with an unchanged list, nothing is saved and
                                                    // the kept list is replaced by an empty one.
                                                    MessageBoxLandaroUtil.Show("Information", "Styklisten er IKKE ændret i forhold til standard\n\nVariabel stykliste gemme ikke!",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    _mps_salesline_pick_list = new List<mps_sales_pick_list_class>();
                                                }
                                            }
                                            else
                                            {
                                                // When the dialog closes without OK, any entry whose
                                                // VareNr differs from VareNr_org counts as a change.
                                                // The user may keep a changed list in
                                                // _mps_salesline_pick_list, where it is held without
                                                // being written to the database. Answering No
                                                // empties it, and an unchanged list leaves the field
                                                // as it was.
                                                bool mps_list_is_changed = false;
                                                foreach (mps_sales_pick_list_class mpssl in mpsspl._mps_Sales_Pick_List_List)
                                                {
                                                    if (mpssl.VareNr != mpssl.VareNr_org) mps_list_is_changed = true;
                                                }
                                                if (mps_list_is_changed)
                                                {
                                                    if (MessageBoxLandaroUtil.Show("Information", "Stykliste er ændret i forhold til standard\n\nVil du gemme denne ændring?",
                                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        _mps_salesline_pick_list = new List<mps_sales_pick_list_class>(mpsspl._mps_Sales_Pick_List_List);
                                                    }
                                                    else
                                                    {
                                                        _mps_salesline_pick_list = new List<mps_sales_pick_list_class>();
                                                    }
                                                }
                                            }
                                            // The dialog is disposed after its list has been read
                                            // on either result path.
                                            mpsspl.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else MessageBoxLandaroUtil.Show("Licenstjek!", "Licens til Produktion 2 mangler",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
