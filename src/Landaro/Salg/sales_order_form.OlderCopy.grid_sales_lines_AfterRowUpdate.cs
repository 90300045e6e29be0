/*
 * Saves a sales-order line to the database once the user finishes editing a grid row, and branches
 * on whether the edited line (_line_list[0]) already has a database id. A new line gets its
 * inventory transaction booked and is then inserted. When the batch/serial module is licensed, the
 * user is then led through creating or picking batch and serial numbers, which produces link rows
 * and per-number stock adjustments. After that the new line stores any production pick list,
 * expands assembled items and recalculates head totals. An existing line has its inventory
 * transaction rebooked or removed, depending on how its line type changed, and is written back by
 * id. Throughout, _line_list[0], the DataSet row at _row_index and _identification_id are kept in
 * step, and each list-to-table copy runs with the AfterCellUpdate handler detached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Functions;

using ToolLib;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace Landaro.Salg
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        #region grid_sales_lines_AfterRowUpdate

        /// <summary>
        /// Runs when a grid row edit is committed. The line's values are read both from
        /// _line_list[0] and from the DataRowView behind _bs_lines.Current, so both must describe
        /// the same row when this fires. The form fields _row_index, _identification_id and
        /// _dt_inven_transact are overwritten here and keep this line's values afterwards, so other
        /// handlers that read them see the last saved line.
        /// </summary>
        private void grid_sales_lines_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Passed unchanged to both inventory booking calls below; nothing in this method
            // changes it, so it is zero in every path.
            Decimal quantity_negative_neutralize = 0.00M;
            // Set once and never changed in this method, so the inventory blocks below run
            // whenever their own line-type and stock-code conditions hold.
            bool process_inventory_transactions = true;


            // An id of 0 means the line has no database row yet, so it is inserted in this branch;
            // any other id takes the update branch at the end of the method.
            if (_line_list[0].id == 0)
            {

                // One connection object serves every lookup, insert and update in the new-line
                // path; its da and cn are handed to each helper. The using block disposes it when
                // the branch ends, also when an exception leaves it early.
                using (db_conn ad_hoc_conn = new db_conn(this.Name))
                {
                    // The binding source's current item is the row the grid has just committed;
                    // the cast to DataRowView requires the source to be bound to a DataTable view.
                    var row_edit = ((DataRowView)_bs_lines.Current).Row;

                    // Every later read and write addresses the row by this position in the lines
                    // table rather than by the DataRow reference. If the row is not in the table,
                    // IndexOf returns -1 and the indexed accesses below throw.
                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row_edit);

                    // AcceptChanges marks every row in the lines table Unchanged. The insert and
                    // updates below pick their row by index and key column, so they do not depend
                    // on the Added or Modified state.
                    _ds_lines.Tables[_line_table_name].AcceptChanges();

                    Lagerkoder stock_post = 0;

                    // LagerKode is cast to Lagerkoder. Only Lagerfort and Walk_in_Goods, on a line
                    // whose current type is Vare, lead to inventory booking and to the
                    // batch/serial handling further down.
                    stock_post = (Lagerkoder)_line_list[0].LagerKode;

                    _identification_id = 0;

                    if (process_inventory_transactions)
                    {
                        if (
                            (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                            && ((stock_post == Lagerkoder.Lagerfort) ||
                            (stock_post == Lagerkoder.Walk_in_Goods))
                            )
                        {
                            // For a new line the identification id starts at 0, so the lookup
                            // below cannot match an existing transaction. The id is passed by ref
                            // to the booking call, which can set it, and its final value is
                            // written onto the row before the insert.
                            _identification_id = 0;

                            _dt_inven_transact = new DataTable();
                            // The result, which may be empty, becomes the transaction table the
                            // booking call works on, and it stays in the _dt_inven_transact field
                            // afterwards.
                            _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(ad_hoc_conn.da, _identification_id);

                            // Passes true where the update branch passes false. Customer number,
                            // name, currency and rate come from the order head _head_list[0];
                            // Kurs.Value throws InvalidOperationException when the rate is null.
                            // The boolean result leads to no further step here.
                            if (BookingFuncs.inven_transactions_from_order_lines_TA(row_edit, _dt_inven_transact,
                                true, this_order_processing, quantity_negative_neutralize, ref _identification_id, _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0, _head_list[0].Valuta, _head_list[0].Kurs.Value, 0,
                                ad_hoc_conn.da, ad_hoc_conn.cn)
                            )
                            {

                            }
                        }
                    }




                    LagerVareTyper item_type = LagerVareTyper.Vare;

                    item_type = LagerVareTyper.Vare;
                    // The line's item type is read before any replacement and kept in item_type.
                    // It is reused for the production pick-list check near the end, so the
                    // assembly replacement below does not change that check.
                    item_type = (LagerVareTyper)_line_list[0].Varetype;
                    // A Stykliste_K_pris line has its type replaced by the configured
                    // assemble_product_type_on_lines value in both the list and the table row.
                    // This happens before the insert, so the stored row carries the replacement
                    // value.
                    if (item_type == LagerVareTyper.Stykliste_K_pris)
                    {
                        short r_type = 0;

                        r_type = inventory_settings.assemble_product_type_on_lines;
                        _line_list[0].Varetype = r_type;
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["Varetype"] = r_type;
                    }


                    // The identification id from booking and a line_action of 0 are set on the row
                    // before it is inserted, so the stored line points at its inventory
                    // transaction when one was made; otherwise it gets 0.
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;

                    // AcceptChanges again clears the row states after these edits; the insert
                    // below is addressed by row index, so the row is stored even though it is no
                    // longer marked Added.
                    _ds_lines.Tables[_line_table_name].AcceptChanges();

                    int new_id = 0;

                    // DoInsert_WOC inserts the row at _row_index over the shared connection and
                    // returns an int. A value above 0 is treated as the new line id: it becomes
                    // the line's id and gates both the batch/serial work and the production pick
                    // list.
                    new_id = DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, ad_hoc_conn.cn);



                    // Batch and serial work needs the ModBatchSerie license, a successful insert
                    // giving an id above 0, and a non-empty item number on the line.
                    if (
                        (LicenseUtils.ModBatchSerie)
                        && (new_id > 0)
                        && (_line_list[0].VareNr != "")
                        )
                    {

                        LagerVareTyper line_item_type = LagerVareTyper.Vare;

                        line_item_type = LagerVareTyper.Vare;
                        line_item_type = (LagerVareTyper)_line_list[0].Varetype;




                        // Same stocked-item test as for inventory booking: only Vare lines with
                        // the Lagerfort or Walk_in_Goods stock code get batch or serial numbers.
                        if (
                            (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                            && ((stock_post == Lagerkoder.Lagerfort) ||
                            (stock_post == Lagerkoder.Walk_in_Goods))
                            )
                        {


                            // Find first Item or Lagerkode --> Batch/series setup

                            String item_no = _line_list[0].VareNr;
                            // batch_no stays empty unless a batch is created or chosen in the
                            // batch branch. The serial-only branch never sets it, so lines handled
                            // there are stored with an empty batch number.
                            String batch_no = "";
                            int fa_tabel_id = 0;
                            int fa_line_id = 0;


                            // fa_tabel_id, the head id, and fa_line_id, the line id, are written
                            // into every batch and serial link row created below and are passed to
                            // the dialogs and lookups.
                            fa_tabel_id = _head_list[0].id;

                            // For a new line the inserted id is copied into the list together with
                            // the identification id and line_action. Later copies from the list
                            // into the DataSet row then carry the database id that the id-keyed
                            // updates need.
                            if (_line_list[0].id == 0)
                            {
                                fa_line_id = new_id;

                                _line_list[0].id = new_id;
                                _line_list[0].identification_id = _identification_id;
                                _line_list[0].line_action = 0;

                            }
                            else if (_line_list[0].id != 0)
                            {
                                // A line that already has an id keeps it as the link target.
                                fa_line_id = _line_list[0].id;
                            }



                            // The item number is non-empty here, as the outer test already
                            // requires; lookups by item number depend on it.
                            if (item_no != "")
                            {
                                // Runs when either the batch or the serial code is Koeb or Sales.
                                // Inside, the batch branch needs a batch code of Sales or Koeb and
                                // the serial-only branch needs None or Ikke_krav, so at most one
                                // of the two runs.
                                if
                                (
                                    (_item_batch_no_code == LagerBatch_SerieNrkoder.Koeb) ||
                                    (_item_batch_no_code == LagerBatch_SerieNrkoder.Sales) ||
                                    (_item_serie_no_code == LagerBatch_SerieNrkoder.Koeb) ||
                                    (_item_serie_no_code == LagerBatch_SerieNrkoder.Sales)
                                )
                                {
                                    // Batch-controlled items: the line gets one batch, created or
                                    // chosen, and its serials are handled within that batch.
                                    if (
                                        (_item_batch_no_code == LagerBatch_SerieNrkoder.Sales) ||
                                        (_item_batch_no_code == LagerBatch_SerieNrkoder.Koeb)
                                    )
                                    {
                                        // Check if batch no created


                                        DataTable dt_batch_no_created = new DataTable();

                                        // Reads the batch link rows already stored for this line.
                                        // The batch steps run only when there are none, so
                                        // repeating the save does not add a second batch. The
                                        // returned table also supplies the columns for the new
                                        // link row built further down.
                                        dt_batch_no_created = db_batch_serie_func.get_SalesLine_batch_TMP(fa_line_id, ad_hoc_conn.da);

                                        // With no batch link yet, look up what batches the item
                                        // offers.
                                        if (dt_batch_no_created.Rows.Count == 0)
                                        {
                                            DataTable dt_batch_no = new DataTable();

                                            // Reads the batches available for the item at the line
                                            // quantity. An empty result leads to the create dialog
                                            // and any rows lead to the choose dialog. Antal.Value
                                            // throws when the quantity is null.
                                            dt_batch_no = db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales(item_no, _line_list[0].Antal.Value, ad_hoc_conn.da);

                                            if (dt_batch_no.Rows.Count == 0)
                                            {
                                                // Show create dialog

                                                decimal dec_quantity = _line_list[0].Antal.Value;

                                                // Rounding to even and then adding one when the
                                                // result is below the quantity gives the ceiling.
                                                // For example, 2.3 rounds to 2, and since 2 < 2.3
                                                // the value becomes 3. 2.5 rounds to 2 and becomes
                                                // 3. 2.7 rounds to 3 and stays 3. A quantity outside
                                                // the Int32 range makes the cast throw
                                                // OverflowException. The value is kept in the shared
                                                // GlobalVar field and passed to the dialogs as the
                                                // number of serials to take.
                                                GlobalVar.quantity_seriel_no_to_take = (Int32)Math.Round(dec_quantity, MidpointRounding.ToEven);

                                                if ((decimal)GlobalVar.quantity_seriel_no_to_take < dec_quantity)
                                                {
                                                    GlobalVar.quantity_seriel_no_to_take++;
                                                }

                                                // Opens the create dialog in Angiv_Batch_no mode for
                                                // this line, head, item and serial count, with the
                                                // sales source and an empty batch argument. The
                                                // table handed over is a copy of the empty
                                                // available-batch result.
                                                batch_serie_number_create frm = new batch_serie_number_create
                                                (
                                                    inven_batch_or_seriel_no_type.Angiv_Batch_no,
                                                    1.00M,
                                                    fa_line_id,
                                                    fa_tabel_id,
                                                    inven_batch_or_seriel_no_from.sales,
                                                    true,
                                                    item_no,
                                                    GlobalVar.quantity_seriel_no_to_take,
                                                    ""
                                                );

                                                // Create batch for salesline
                                                frm._dt_batch_serie = dt_batch_no.Copy();

                                                frm.Text = "Angiv (1) batch nummer";
                                                frm.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                frm.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";

                                                // ShowDialog blocks until the user closes the form.
                                                // Only OK leads on; any other result just disposes
                                                // the form and stores nothing.
                                                DialogResult dr = frm.ShowDialog();

                                                if (dr == DialogResult.OK)
                                                {
                                                    // _return_value_create is read before Dispose, and
                                                    // the form is not touched again afterwards; a value
                                                    // above 0 means a batch was created.
                                                    int create_ok = frm._return_value_create;
                                                    frm.Dispose();

                                                    if (create_ok > 0)
                                                    {
                                                        dt_batch_no = new DataTable();
                                                        // The batch just created is looked up again by item,
                                                        // head id and line id, and only the first returned
                                                        // row is used.
                                                        dt_batch_no = db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales_created(item_no, fa_tabel_id, fa_line_id, ad_hoc_conn.da);

                                                        if (dt_batch_no.Rows.Count > 0)
                                                        {
                                                            batch_no = "";
                                                            batch_no = dt_batch_no.Rows[0]["batch_no"].ToString();

                                                            int inven_serie_no_id = 0;

                                                            // TryParse leaves 0 when the id does not parse, and
                                                            // the next test then rejects the row, as it does a
                                                            // row with an empty batch number.
                                                            Int32.TryParse(dt_batch_no.Rows[0]["id"].ToString(), out inven_serie_no_id);

                                                            if ((batch_no != "") && (inven_serie_no_id>0))
                                                            {

                                                                // A link row built on the schema of the line's batch
                                                                // table gets the company, line id, batch number,
                                                                // head id and inventory batch id. It is accepted and
                                                                // then inserted by its position as the last row, so
                                                                // the insert does not need the Added state.
                                                                DataRow dr_new = dt_batch_no_created.NewRow();

                                                                dr_new["Company"] = GlobalVar.ActiveId;
                                                                dr_new["fak_line_id"] = fa_line_id;
                                                                dr_new["batch_no"] = batch_no;
                                                                dr_new["fak_table_id"] = fa_tabel_id;
                                                                dr_new["inven_serie_no_id"] = inven_serie_no_id;
                                                                dt_batch_no_created.Rows.Add(dr_new);
                                                                dt_batch_no_created.AcceptChanges();

                                                                int return_new_id_batch = 0;

                                                                return_new_id_batch = 0;
                                                                return_new_id_batch = DbFunctionsAll.DoInsert_WOC(dt_batch_no_created, dt_batch_no_created.Rows.Count - 1, 1, true, ad_hoc_conn.cn);


                                                                // Der er oprettet et batchnr.


                                                                String in_batch_no = "";

                                                                // For items that also need serial numbers, the
                                                                // serials of the new batch are handled next. If the
                                                                // line already has serial link rows, nothing is
                                                                // created.
                                                                if (
                                                                    (_item_serie_no_code == LagerBatch_SerieNrkoder.Sales) ||
                                                                    (_item_serie_no_code == LagerBatch_SerieNrkoder.Koeb)
                                                                    )
                                                                {


                                                                    // Check if seriel created


                                                                    DataTable dt_series_no_created = new DataTable();

                                                                    // Reads the serial link rows already stored for this
                                                                    // line; new serials are linked only when this is
                                                                    // empty.
                                                                    dt_series_no_created = db_batch_serie_func.get_SalesLine_serie_TMP(fa_line_id, ad_hoc_conn.da);

                                                                    if (dt_series_no_created.Rows.Count == 0)
                                                                    {
                                                                        // Turn existing serielnr on from item and batch no



                                                                        DataTable dt_series_number = new DataTable();

                                                                        // Reads the serials already stored for the item
                                                                        // within the new batch. The create dialog opens only
                                                                        // when there are none.
                                                                        dt_series_number = db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(item_no, batch_no, ad_hoc_conn.da);

                                                                        if (dt_series_number.Rows.Count == 0)
                                                                        {
                                                                            //Create and choose serie no

                                                                            frm = new batch_serie_number_create
                                                                            (
                                                                            inven_batch_or_seriel_no_type.Angiv_Serie_no,
                                                                            1.00M,
                                                                            fa_line_id,
                                                                            fa_tabel_id,
                                                                            inven_batch_or_seriel_no_from.sales,
                                                                            true,
                                                                            item_no,
                                                                            GlobalVar.quantity_seriel_no_to_take,
                                                                            batch_no
                                                                            );


                                                                            // The serial create dialog is assigned to the same
                                                                            // frm variable, with the batch number passed in, and
                                                                            // gets a copy of the empty serial table; the
                                                                            // earlier, disposed batch dialog is not used again.
                                                                            frm._dt_batch_serie = dt_series_number.Copy();

                                                                            // The caption includes the number of serials to
                                                                            // enter, which is the ceiling of the line quantity
                                                                            // worked out above.
                                                                            frm.Text = "Angiv (" + GlobalVar.quantity_seriel_no_to_take + ") serie nummer(e)";
                                                                            frm.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                                                            frm.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";


                                                                            dr = frm.ShowDialog();

                                                                            if (dr == DialogResult.OK)
                                                                            {
                                                                                dt_series_number.Rows.Clear();
                                                                                // On OK, the dialog's table, now holding the entered
                                                                                // serials, replaces the local one. It is copied
                                                                                // before Dispose because frm is disposed on the next
                                                                                // step.
                                                                                dt_series_number = frm._dt_batch_serie.Copy();





                                                                                frm.Dispose();

                                                                                // This count message appears only while
                                                                                // GlobalVar.MasterInfo.MasterStatus is set.
                                                                                if (GlobalVar.MasterInfo.MasterStatus) MessageBoxLandaroUtil.Show("Tilbage", "Serienummer er oprettet = antal: " + dt_series_number.Rows.Count.ToString());

                                                                                if (dt_series_number.Rows.Count > 0)
                                                                                {
                                                                                    if (dt_series_no_created.Rows.Count == 0)
                                                                                    {
                                                                                        // Each returned serial with an id above 0 and a
                                                                                        // non-empty number gets a link row inserted for this
                                                                                        // line. Its number is appended to in_batch_no with a
                                                                                        // | separator; for example, A1 then A2 gives A1|A2.
                                                                                        foreach (DataRow dr_row in dt_series_number.Rows)
                                                                                        {

                                                                                            String get_serie_no = dr_row["serie_number"].ToString();

                                                                                            inven_serie_no_id = 0;
                                                                                            Int32.TryParse(dr_row["id"].ToString(), out inven_serie_no_id);



                                                                                            if ((inven_serie_no_id > 0) && (get_serie_no != ""))
                                                                                            {

                                                                                                //Transfer to sales line tmp

                                                                                                DataRow dr_new_row = dt_series_no_created.NewRow();

                                                                                                dr_new_row["Company"] = GlobalVar.ActiveId;
                                                                                                dr_new_row["fak_line_id"] = fa_line_id;
                                                                                                dr_new_row["serie_no"] = get_serie_no;
                                                                                                dr_new_row["fak_table_id"] = fa_tabel_id;
                                                                                                dr_new_row["inven_serie_no_id"] = inven_serie_no_id;
                                                                                                dt_series_no_created.Rows.Add(dr_new_row);
                                                                                                dt_series_no_created.AcceptChanges();

                                                                                                int return_new_id = 0;

                                                                                                return_new_id = 0;
                                                                                                return_new_id = DbFunctionsAll.DoInsert_WOC(dt_series_no_created, dt_series_no_created.Rows.Count - 1, 1, true, ad_hoc_conn.cn);


                                                                                                if (in_batch_no == "")
                                                                                                {
                                                                                                    in_batch_no = get_serie_no;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    in_batch_no = in_batch_no + "|" + get_serie_no;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                frm.Dispose();
                                                                            }
                                                                        }
                                                                    }
                                                                }



                                                                // The line gets the batch number and the |-joined
                                                                // serial string, which is empty when no serial was
                                                                // stored.
                                                                _line_list[0].batch_number = batch_no;
                                                                _line_list[0].serial_number = in_batch_no;



                                                                // The AfterCellUpdate handler is detached while the
                                                                // list values are copied into the DataSet row, so it
                                                                // does not run for these programmatic changes. It is
                                                                // attached again after the database update; no
                                                                // try/finally surrounds this, so an exception in
                                                                // between leaves it detached.
                                                                gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                                                // The copy returns false when it does not succeed,
                                                                // and then neither the row update nor the inventory
                                                                // transaction update runs.
                                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                {
                                                                    // AcceptChanges comes before DoUpdate_WOC, which
                                                                    // picks the row by index and matches it on the id
                                                                    // column, the same pattern as the insert above.
                                                                    _ds_lines.AcceptChanges();


                                                                    // Update id on sales line

                                                                    DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", ad_hoc_conn.cn);


                                                                    // When a transaction was booked, its batch and
                                                                    // serial fields are set to the line's values, so the
                                                                    // line and the transaction hold the same numbers.
                                                                    if (_identification_id > 0)
                                                                        db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_identification_id, _line_list[0].serial_number, _line_list[0].batch_number, ad_hoc_conn.cn);
                                                                }


                                                                gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;

                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    frm.Dispose();
                                                }
                                            }
                                            else if (dt_batch_no.Rows.Count > 0)
                                            {
                                                // Choose batch_no


                                                batch_serie_number_create frm = new batch_serie_number_create
                                                (
                                                    inven_batch_or_seriel_no_type.None,
                                                    1.00M,
                                                    fa_line_id,
                                                    fa_tabel_id,
                                                    inven_batch_or_seriel_no_from.None
                                                );


                                                frm._dt_batch_serie = dt_batch_no.Copy();

                                                frm.Text = "Vælg (1) batch nummer";
                                                frm.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                frm.l_angiv_batch_or_serie_max_info.Text = "";

                                                DialogResult dr = frm.ShowDialog();

                                                if (dr == DialogResult.OK)
                                                {
                                                    // The choice is the active row of the dialog's grid.
                                                    // If there is no active row after OK, the dialog is
                                                    // disposed and nothing is stored.
                                                    if (frm.grid_batch_serie_no.ActiveRow != null)
                                                    {
                                                        // Shows the chosen batch number only while
                                                        // MasterStatus is set.
                                                        if (GlobalVar.MasterInfo.MasterStatus) MessageBox.Show(frm.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString());

                                                        batch_no = "";
                                                        // The batch number and the id are read from the
                                                        // active row before Dispose, because that grid
                                                        // belongs to the form being disposed.
                                                        batch_no = frm.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString();

                                                        int inven_serie_no_id = 0;

                                                        Int32.TryParse(frm.grid_batch_serie_no.ActiveRow.Cells["id"].Value.ToString(), out inven_serie_no_id);

                                                        frm.Dispose();

                                                        // A chosen row without a batch number or with an id
                                                        // that failed to parse stores nothing, but the form
                                                        // is already disposed at this point.
                                                        if ((batch_no != "") && (inven_serie_no_id > 0))
                                                        {

                                                            // A link row for the chosen batch is added and
                                                            // inserted exactly as in the create path, using the
                                                            // schema of the line's batch link table.
                                                            DataRow dr_new = dt_batch_no_created.NewRow();

                                                            dr_new["Company"] = GlobalVar.ActiveId;
                                                            dr_new["fak_line_id"] = fa_line_id;
                                                            dr_new["batch_no"] = batch_no;
                                                            dr_new["fak_table_id"] = fa_tabel_id;
                                                            dr_new["inven_serie_no_id"] = inven_serie_no_id;
                                                            dt_batch_no_created.Rows.Add(dr_new);
                                                            dt_batch_no_created.AcceptChanges();

                                                            int return_new_id_batch = 0;
                                                            return_new_id_batch = DbFunctionsAll.DoInsert_WOC(dt_batch_no_created, dt_batch_no_created.Rows.Count - 1, 1, true, ad_hoc_conn.cn);

                                                            // Korriger beholdning i inven_series_no

                                                            int dr_batch_record_index_toupd = -1;



                                                            // The chosen batch is found again in the
                                                            // available-batch table by its id so its stock row
                                                            // can be adjusted. The id comes from Int32.TryParse,
                                                            // so the filter text holds only digits.
                                                            DataRow[] selectedRow = dt_batch_no.Select("id='" + inven_serie_no_id + "'");

                                                            if (selectedRow.Count() > 0)
                                                            {
                                                                dr_batch_record_index_toupd = dt_batch_no.Rows.IndexOf(selectedRow[0]);

                                                                if (dr_batch_record_index_toupd >= 0)
                                                                {




                                                                    Decimal rest_quantity_trans = 0.00m;
                                                                    Decimal sales_quantity_trans = 0.00m;

                                                                    // Null quantities count as 0. The row is written
                                                                    // back with the line quantity moved from rest to
                                                                    // sold; for example, rest 10 and sold 2 with Antal 3
                                                                    // become rest 7 and sold 5.
                                                                    if (dt_batch_no.Rows[dr_batch_record_index_toupd]["rest_quantity"] != DBNull.Value)
                                                                        Decimal.TryParse(dt_batch_no.Rows[dr_batch_record_index_toupd]["rest_quantity"].ToString(), out rest_quantity_trans);
                                                                    if (dt_batch_no.Rows[dr_batch_record_index_toupd]["sales_quantity"] != DBNull.Value)
                                                                        Decimal.TryParse(dt_batch_no.Rows[dr_batch_record_index_toupd]["sales_quantity"].ToString(), out sales_quantity_trans);



                                                                    dt_batch_no.Rows[dr_batch_record_index_toupd]["rest_quantity"] = (rest_quantity_trans - _line_list[0].Antal);
                                                                    dt_batch_no.Rows[dr_batch_record_index_toupd]["sales_quantity"] = (sales_quantity_trans + _line_list[0].Antal);


                                                                    dt_batch_no.AcceptChanges();
                                                                    // The adjusted batch row is saved by its index in
                                                                    // the available-batch table, matched on the id
                                                                    // column.
                                                                    return_new_id_batch = DbFunctionsAll.DoUpdate_WOC(dt_batch_no, dr_batch_record_index_toupd, 1, true, "id", ad_hoc_conn.cn);
                                                                }

                                                            }


                                                            // Der er oprettet et batchnr.


                                                            String in_batch_no = "";

                                                            // Records whether any serial link row was inserted
                                                            // in the paths below.
                                                            bool tmp_serie_created = false;

                                                            if (
                                                                (_item_serie_no_code == LagerBatch_SerieNrkoder.Sales) ||
                                                                (_item_serie_no_code == LagerBatch_SerieNrkoder.Koeb)
                                                                )
                                                            {


                                                                // Check if seriel created


                                                                DataTable dt_series_no_created = new DataTable();

                                                                // Reads the serials already linked to this line; new
                                                                // ones are linked only when there are none.
                                                                dt_series_no_created = db_batch_serie_func.get_SalesLine_serie_TMP(fa_line_id, ad_hoc_conn.da);

                                                                if (dt_series_no_created.Rows.Count == 0)
                                                                {
                                                                    // Turn existing serielnr on from item and batch no


                                                                    DataTable dt_series_number = new DataTable();

                                                                    // Reads the serials for the item within the chosen
                                                                    // batch. If any exist the user picks from them;
                                                                    // otherwise the create dialog opens.
                                                                    dt_series_number = db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(item_no, batch_no, ad_hoc_conn.da);

                                                                    if (dt_series_number.Rows.Count > 0)
                                                                    {
                                                                        //Choose serie no

                                                                        decimal dec_quantity = _line_list[0].Antal.Value;

                                                                        GlobalVar.quantity_seriel_no_to_take = (Int32)Math.Round(dec_quantity, MidpointRounding.ToEven);

                                                                        if ((decimal)GlobalVar.quantity_seriel_no_to_take < dec_quantity)
                                                                        {
                                                                            GlobalVar.quantity_seriel_no_to_take++;
                                                                        }

                                                                        // The picker opens only for a positive ceiling
                                                                        // quantity: a line quantity of 0 gives 0 and -1.5
                                                                        // gives -1, and both skip it.
                                                                        if (GlobalVar.quantity_seriel_no_to_take > 0)
                                                                        {
                                                                            // Copy then Clear gives an empty table with the same
                                                                            // columns, used as the second list of the two-list
                                                                            // picker.
                                                                            DataTable dt_selected_serielist = new DataTable();
                                                                            dt_selected_serielist = dt_series_number.Copy();
                                                                            dt_selected_serielist.Clear();


                                                                            // The available serials go into list 1 and the empty
                                                                            // copy into list 2; after OK the rows left in
                                                                            // _dt_list2 are read as the chosen serials.
                                                                            QueryForm_2 frm2 = new QueryForm_2("serie_number", true, true);

                                                                            frm2.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen. ( Vælg ( " + GlobalVar.quantity_seriel_no_to_take.ToString() + " ) serienumre )";
                                                                            frm2._dt_list1 = dt_series_number;
                                                                            frm2._dt_list2 = dt_selected_serielist;
                                                                            frm2.lbl_list1.Text = "Tilgængelige serienumre";
                                                                            frm2.lbl_list2.Text = "Valgte serienumre";

                                                                            DialogResult drf = new DialogResult();
                                                                            drf = frm2.ShowDialog();

                                                                            if (drf == DialogResult.OK)
                                                                            {
                                                                                Cursor.Current = Cursors.WaitCursor;

                                                                                // The chosen count only decides whether any rows are
                                                                                // processed; it is not compared with the requested
                                                                                // quantity here.
                                                                                int antalchosen = frm2._dt_list2.Rows.Count;

                                                                                if (GlobalVar.MasterInfo.MasterStatus) MessageBoxLandaroUtil.Show("Tilbage!", "Antal serienumre valgt: " + frm2._dt_list2.Rows.Count.ToString());
                                                                                if (antalchosen > 0)
                                                                                {

                                                                                    DataTable dt_series_number_update = new DataTable();
                                                                                    // A separate copy of the chosen list is kept, so
                                                                                    // each chosen serial's stock row can be changed and
                                                                                    // saved while the original list is being enumerated.
                                                                                    dt_series_number_update = frm2._dt_list2.Copy();


                                                                                    // The counter starts at -1 and rises by one per row,
                                                                                    // so it always equals the position of dr_row. The
                                                                                    // row at that index in dt_series_number_update is
                                                                                    // therefore the copy of the same serial.
                                                                                    int dr_series_record_index_toupd = -1;

                                                                                    foreach (DataRow dr_row in frm2._dt_list2.Rows)
                                                                                    {


                                                                                        dr_series_record_index_toupd = dr_series_record_index_toupd + 1;

                                                                                        String get_serie_no = dr_row["serie_number"].ToString();

                                                                                        inven_serie_no_id = 0;
                                                                                        Int32.TryParse(dr_row["id"].ToString(), out inven_serie_no_id);



                                                                                        // Rows with an id of 0 or an empty number are
                                                                                        // skipped. Each valid one gets a link row, joins the
                                                                                        // |-separated string and has its stock row adjusted.
                                                                                        if ((inven_serie_no_id > 0) && (get_serie_no != ""))
                                                                                        {

                                                                                            //Transfer to sales line tmp

                                                                                            DataRow dr_new_row = dt_series_no_created.NewRow();

                                                                                            dr_new_row["Company"] = GlobalVar.ActiveId;
                                                                                            dr_new_row["fak_line_id"] = fa_line_id;
                                                                                            dr_new_row["serie_no"] = get_serie_no;
                                                                                            dr_new_row["fak_table_id"] = fa_tabel_id;
                                                                                            dr_new_row["inven_serie_no_id"] = inven_serie_no_id;
                                                                                            dt_series_no_created.Rows.Add(dr_new_row);
                                                                                            dt_series_no_created.AcceptChanges();

                                                                                            int return_new_id = 0;
                                                                                            return_new_id = DbFunctionsAll.DoInsert_WOC(dt_series_no_created, dt_series_no_created.Rows.Count - 1, 1, true, ad_hoc_conn.cn);


                                                                                            tmp_serie_created = true;

                                                                                            if (in_batch_no == "")
                                                                                            {
                                                                                                in_batch_no = get_serie_no;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                in_batch_no = in_batch_no + "|" + get_serie_no;
                                                                                            }

                                                                                            if (dr_series_record_index_toupd >= 0)
                                                                                            {
                                                                                                Decimal rest_quantity_trans = 0.00m;
                                                                                                Decimal sales_quantity_trans = 0.00m;

                                                                                                if (dt_series_number_update.Rows[dr_series_record_index_toupd]["rest_quantity"] != DBNull.Value)
                                                                                                    Decimal.TryParse(dt_series_number_update.Rows[dr_series_record_index_toupd]["rest_quantity"].ToString(), out rest_quantity_trans);
                                                                                                if (dt_series_number_update.Rows[dr_series_record_index_toupd]["sales_quantity"] != DBNull.Value)
                                                                                                    Decimal.TryParse(dt_series_number_update.Rows[dr_series_record_index_toupd]["sales_quantity"].ToString(), out sales_quantity_trans);

                                                                                                // Each serial counts as one unit: its stock row is
                                                                                                // written with rest_quantity 0 and sales_quantity 1,
                                                                                                // whatever values were just read.
                                                                                                dt_series_number_update.Rows[dr_series_record_index_toupd]["rest_quantity"] = 0.00m;
                                                                                                dt_series_number_update.Rows[dr_series_record_index_toupd]["sales_quantity"] = 1.00m;


                                                                                                dt_series_number_update.AcceptChanges();
                                                                                                // The serial's stock row is saved by its position in
                                                                                                // the copy, matched on the id column.
                                                                                                return_new_id_batch = DbFunctionsAll.DoUpdate_WOC(dt_series_number_update, dr_series_record_index_toupd, 1, true, "id", ad_hoc_conn.cn);

                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                                // The wait cursor set after OK is reset here, also
                                                                                // when nothing was chosen.
                                                                                Cursor.Current = Cursors.Default;
                                                                            }

                                                                            // The picker is disposed whatever the dialog result.
                                                                            frm2.Dispose();

                                                                        }

                                                                    }
                                                                    else if (dt_series_number.Rows.Count == 0)
                                                                    {

                                                                        // Inside this branch the serial code is already
                                                                        // Sales or Koeb, so this test holds whenever it is
                                                                        // reached.
                                                                        if
                                                                       (
                                                                            (_item_serie_no_code == LagerBatch_SerieNrkoder.Koeb) ||
                                                                            (_item_serie_no_code == LagerBatch_SerieNrkoder.Sales)
                                                                            )
                                                                        {
                                                                            //Create series no


                                                                            decimal dec_quantity = _line_list[0].Antal.Value;

                                                                            // Same ceiling of the line quantity as above; for
                                                                            // example, 1.2 gives 2 serials to enter.
                                                                            GlobalVar.quantity_seriel_no_to_take = (Int32)Math.Round(dec_quantity, MidpointRounding.ToEven);

                                                                            if ((decimal)GlobalVar.quantity_seriel_no_to_take < dec_quantity)
                                                                            {
                                                                                GlobalVar.quantity_seriel_no_to_take++;
                                                                            }

                                                                            // Create dialog for serials of the chosen batch,
                                                                            // given the batch number, the line and head ids and
                                                                            // the ceiling quantity.
                                                                            batch_serie_number_create frm_serie = new batch_serie_number_create
                                                                            (
                                                                                inven_batch_or_seriel_no_type.Angiv_Serie_no,
                                                                                1.00M,
                                                                                fa_line_id,
                                                                                fa_tabel_id,
                                                                                inven_batch_or_seriel_no_from.sales,
                                                                                true,
                                                                                item_no,
                                                                                GlobalVar.quantity_seriel_no_to_take,
                                                                                batch_no
                                                                            );

                                                                            frm_serie._dt_batch_serie = dt_series_number.Copy();

                                                                            frm_serie.Text = "Angiv (" + GlobalVar.quantity_seriel_no_to_take + ") serie nummer(e)";
                                                                            frm_serie.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                                                            frm_serie.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";


                                                                            dr = frm_serie.ShowDialog();

                                                                            if (dr == DialogResult.OK)
                                                                            {
                                                                                dt_series_number.Rows.Clear();
                                                                                // The entered serials replace the local table before
                                                                                // the form is disposed.
                                                                                dt_series_number = frm_serie._dt_batch_serie.Copy();


                                                                                frm_serie.Dispose();

                                                                                if (GlobalVar.MasterInfo.MasterStatus) MessageBoxLandaroUtil.Show("Tilbage", "Serienummer er oprettet = antal: " + dt_series_number.Rows.Count.ToString());



                                                                                if (dt_series_number.Rows.Count > 0)
                                                                                {
                                                                                    if (dt_series_no_created.Rows.Count == 0)
                                                                                    {



                                                                                        // Each entered serial with a valid id and number is
                                                                                        // linked to the line and appended to the |-separated
                                                                                        // string; unlike the picker path, no stock row is
                                                                                        // adjusted here.
                                                                                        foreach (DataRow dr_row in dt_series_number.Rows)
                                                                                        {

                                                                                            String get_serie_no = dr_row["serie_number"].ToString();

                                                                                            inven_serie_no_id = 0;
                                                                                            Int32.TryParse(dr_row["id"].ToString(), out inven_serie_no_id);



                                                                                            if ((inven_serie_no_id > 0) && (get_serie_no != ""))
                                                                                            {


                                                                                                DataRow dr_new_row = dt_series_no_created.NewRow();

                                                                                                dr_new_row["Company"] = GlobalVar.ActiveId;
                                                                                                dr_new_row["fak_line_id"] = fa_line_id;
                                                                                                dr_new_row["serie_no"] = get_serie_no;
                                                                                                dr_new_row["fak_table_id"] = fa_tabel_id;
                                                                                                dr_new_row["inven_serie_no_id"] = inven_serie_no_id;
                                                                                                dt_series_no_created.Rows.Add(dr_new_row);
                                                                                                dt_series_no_created.AcceptChanges();

                                                                                                int return_new_id = 0;
                                                                                                return_new_id = DbFunctionsAll.DoInsert_WOC(dt_series_no_created, dt_series_no_created.Rows.Count - 1, 1, true, ad_hoc_conn.cn);



                                                                                                tmp_serie_created = true;

                                                                                                if (in_batch_no == "")
                                                                                                {
                                                                                                    in_batch_no = get_serie_no;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    in_batch_no = in_batch_no + "|" + get_serie_no;
                                                                                                }
                                                                                            }
                                                                                        }

                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                frm_serie.Dispose();
                                                                            }

                                                                        }

                                                                    }
                                                                }
                                                            }
                                                            else if (
                                                                (_item_serie_no_code == LagerBatch_SerieNrkoder.Ikke_krav) ||
                                                                (_item_serie_no_code == LagerBatch_SerieNrkoder.None)
                                                                )
                                                            {
                                                                // Check if seriel created

                                                                DataTable dt_series_no_created = new DataTable();

                                                                // Despite its name, this table holds the available
                                                                // serials for the item and batch, not the line's
                                                                // link rows; those are read into the next table.
                                                                dt_series_no_created = db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(item_no, batch_no, ad_hoc_conn.da);

                                                                if (dt_series_no_created.Rows.Count > 0)
                                                                {
                                                                    // Tag serie(r) med det valgte antal ud over batch

                                                                    decimal dec_quantity = _line_list[0].Antal.Value;

                                                                    DataTable dt_series_no_temp_upd_created = new DataTable();

                                                                    dt_series_no_temp_upd_created = db_batch_serie_func.get_SalesLine_serie_TMP(fa_line_id, ad_hoc_conn.da);

                                                                    // Serials are taken only when the line has no serial
                                                                    // links yet and its quantity is above 0.
                                                                    if ((dt_series_no_temp_upd_created.Rows.Count == 0) && (dec_quantity > 0.00M))
                                                                    {
                                                                        DataTable dt_batch_serie_working = new DataTable();
                                                                        // The working copy receives the stock changes while
                                                                        // the original table is enumerated; both share the
                                                                        // same row order.
                                                                        dt_batch_serie_working = dt_series_no_created.Copy();


                                                                        int dr_series_record_index_toupd = -1;

                                                                        // Serials are taken in table order while the
                                                                        // remaining quantity is above 0, and each one taken
                                                                        // reduces it by one. For 2.5, the values 2.5, 1.5
                                                                        // and 0.5 each take a serial, then -0.5 stops the
                                                                        // loop, so three are taken. Invalid rows are skipped
                                                                        // without reducing the quantity.
                                                                        foreach (DataRow dr_row in dt_series_no_created.Rows)
                                                                        {


                                                                            // The position counter advances for every row,
                                                                            // including skipped ones, so it stays aligned with
                                                                            // dt_batch_serie_working.
                                                                            dr_series_record_index_toupd = dr_series_record_index_toupd + 1;


                                                                            if (dec_quantity > 0)
                                                                            {

                                                                                String get_serie_no = dr_row["serie_number"].ToString();

                                                                                inven_serie_no_id = 0;
                                                                                Int32.TryParse(dr_row["id"].ToString(), out inven_serie_no_id);



                                                                                if ((inven_serie_no_id > 0) && (get_serie_no != ""))
                                                                                {
                                                                                    DataRow dr_new_row = dt_series_no_temp_upd_created.NewRow();

                                                                                    dr_new_row["Company"] = GlobalVar.ActiveId;
                                                                                    dr_new_row["fak_line_id"] = fa_line_id;
                                                                                    dr_new_row["serie_no"] = get_serie_no;
                                                                                    dr_new_row["fak_table_id"] = fa_tabel_id;
                                                                                    dr_new_row["inven_serie_no_id"] = inven_serie_no_id;
                                                                                    dt_series_no_temp_upd_created.Rows.Add(dr_new_row);

                                                                                    dt_series_no_temp_upd_created.AcceptChanges();

                                                                                    int return_new_id = 0;
                                                                                    return_new_id = DbFunctionsAll.DoInsert_WOC(dt_series_no_temp_upd_created, dt_series_no_temp_upd_created.Rows.Count - 1, 1, true, ad_hoc_conn.cn);


                                                                                    if (in_batch_no == "")
                                                                                    {
                                                                                        in_batch_no = get_serie_no;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        in_batch_no = in_batch_no + "|" + get_serie_no;
                                                                                    }

                                                                                    if (dr_series_record_index_toupd >= 0)
                                                                                    {
                                                                                        Decimal rest_quantity_trans = 0.00m;
                                                                                        Decimal sales_quantity_trans = 0.00m;

                                                                                        if (dt_batch_serie_working.Rows[dr_series_record_index_toupd]["rest_quantity"] != DBNull.Value)
                                                                                            Decimal.TryParse(dt_batch_serie_working.Rows[dr_series_record_index_toupd]["rest_quantity"].ToString(), out rest_quantity_trans);
                                                                                        if (dt_batch_serie_working.Rows[dr_series_record_index_toupd]["sales_quantity"] != DBNull.Value)
                                                                                            Decimal.TryParse(dt_batch_serie_working.Rows[dr_series_record_index_toupd]["sales_quantity"].ToString(), out sales_quantity_trans);

                                                                                        // Each serial taken is set to rest 0 and sold 1 in
                                                                                        // the working copy and saved, matched on id.
                                                                                        dt_batch_serie_working.Rows[dr_series_record_index_toupd]["rest_quantity"] = 0.00m;
                                                                                        dt_batch_serie_working.Rows[dr_series_record_index_toupd]["sales_quantity"] = 1.00m;

                                                                                        dt_batch_serie_working.AcceptChanges();
                                                                                        return_new_id = DbFunctionsAll.DoUpdate_WOC(dt_batch_serie_working, dr_series_record_index_toupd, 1, true, "id", ad_hoc_conn.cn);
                                                                                    }

                                                                                    dec_quantity = dec_quantity - 1;
                                                                                }



                                                                            }
                                                                            else
                                                                            {
                                                                                // Once the quantity is used up, the remaining
                                                                                // serials are left alone.
                                                                                break;
                                                                            }


                                                                        }

                                                                    }
                                                                }
                                                            }



                                                            // The chosen-batch path ends with the same sync as
                                                            // the created-batch path: the list is copied to the
                                                            // row, the row is updated by id and the transaction
                                                            // gets the numbers.
                                                            _line_list[0].batch_number = batch_no;
                                                            _line_list[0].serial_number = in_batch_no;
                                                            // The cell-update handler is detached during the
                                                            // copy for the same reason as above.
                                                            gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                            {
                                                                _ds_lines.AcceptChanges();

                                                                // Update id on sales line

                                                                DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", ad_hoc_conn.cn);

                                                                if (_identification_id > 0)
                                                                    db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_identification_id, _line_list[0].serial_number, _line_list[0].batch_number, ad_hoc_conn.cn);
                                                            }

                                                            gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;

                                                        }
                                                    }
                                                    else
                                                    {
                                                        // OK without an active grid row just disposes the
                                                        // dialog.
                                                        frm.Dispose();
                                                    }
                                                }
                                                else if (dr != DialogResult.OK)
                                                {
                                                    // Any result other than OK disposes the choose
                                                    // dialog and stores nothing.
                                                    frm.Dispose();
                                                }
                                            }
                                        }
                                    }


                                    // Serial-only items: the batch code is None or Ikke_krav, but
                                    // serials are required on sales or purchase.
                                    if
                                        (
                                        (_item_batch_no_code == LagerBatch_SerieNrkoder.None) ||
                                        (_item_batch_no_code == LagerBatch_SerieNrkoder.Ikke_krav)
                                    )
                                    {
                                        if ((_item_serie_no_code == LagerBatch_SerieNrkoder.Sales) ||
                                            (_item_serie_no_code == LagerBatch_SerieNrkoder.Koeb))
                                        {
                                            // Diagnostic notice shown only while MasterStatus is
                                            // set.
                                            if (GlobalVar.MasterInfo.MasterStatus) MessageBoxLandaroUtil.Show("Information!", "Serienummer only!!!!");

                                            DataTable dt_series_no_created = new DataTable();

                                            // Reads the serials already linked to this line; the
                                            // serial-only path acts only when there are none.
                                            dt_series_no_created = db_batch_serie_func.get_SalesLine_serie_TMP(fa_line_id, ad_hoc_conn.da);

                                            if (dt_series_no_created.Rows.Count == 0)
                                            {
                                                // Turn existing serielnr on from item and batch no

                                                int inven_serie_no_id = 0;
                                                DataTable dt_series_number = new DataTable();

                                                // Serials without a batch are looked up by passing
                                                // an empty batch number.
                                                dt_series_number = db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(item_no, "", ad_hoc_conn.da);

                                                if (dt_series_number.Rows.Count > 0)
                                                {
                                                    //Choose serie no

                                                    decimal dec_quantity = _line_list[0].Antal.Value;

                                                    // Same ceiling of the line quantity, which sets how
                                                    // many serials the picker asks for.
                                                    GlobalVar.quantity_seriel_no_to_take = (Int32)Math.Round(dec_quantity, MidpointRounding.ToEven);

                                                    if ((decimal)GlobalVar.quantity_seriel_no_to_take < dec_quantity)
                                                    {
                                                        GlobalVar.quantity_seriel_no_to_take++;
                                                    }

                                                    if (GlobalVar.quantity_seriel_no_to_take > 0)
                                                    {
                                                        DataTable dt_selected_serielist = new DataTable();
                                                        dt_selected_serielist = dt_series_number.Copy();
                                                        dt_selected_serielist.Clear();


                                                        // Same two-list picker as in the batch path, with
                                                        // the available serials in list 1 and an empty copy
                                                        // in list 2.
                                                        QueryForm_2 frm = new QueryForm_2("serie_number", true, true);

                                                        frm.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen. ( Vælg ( " + GlobalVar.quantity_seriel_no_to_take.ToString() + " ) serienumre )";
                                                        frm._dt_list1 = dt_series_number;
                                                        frm._dt_list2 = dt_selected_serielist;
                                                        frm.lbl_list1.Text = "Tilgængelige serienumre";
                                                        frm.lbl_list2.Text = "Valgte serienumre";

                                                        DialogResult dr = new DialogResult();
                                                        dr = frm.ShowDialog();

                                                        if (dr == DialogResult.OK)
                                                        {
                                                            bool tmp_serie_created = false;
                                                            Cursor.Current = Cursors.WaitCursor;

                                                            int antalchosen = frm._dt_list2.Rows.Count;

                                                            if (GlobalVar.MasterInfo.MasterStatus) MessageBoxLandaroUtil.Show("Tilbage!", "Antal serienumre valgt: " + frm._dt_list2.Rows.Count.ToString());

                                                            String in_batch_no = "";
                                                            if (antalchosen > 0)
                                                            {
                                                                DataTable dt_batch_serie_working = new DataTable();

                                                                // The copy of the chosen rows receives the stock
                                                                // changes while _dt_list2 is enumerated; the counter
                                                                // below keeps both at the same position.
                                                                dt_batch_serie_working = frm._dt_list2.Copy();

                                                                int dr_series_record_index_toupd = -1;

                                                                foreach (DataRow dr_row in frm._dt_list2.Rows)
                                                                {
                                                                    dr_series_record_index_toupd = dr_series_record_index_toupd + 1;

                                                                    String get_serie_no = dr_row["serie_number"].ToString();

                                                                    inven_serie_no_id = 0;
                                                                    Int32.TryParse(dr_row["id"].ToString(), out inven_serie_no_id);


                                                                    // Each valid chosen serial gets a link row, joins
                                                                    // the |-separated string and has its stock row set
                                                                    // to rest 0 and sold 1.
                                                                    if ((inven_serie_no_id > 0) && (get_serie_no != ""))
                                                                    {
                                                                        //Create row in temp

                                                                        DataRow dr_new = dt_series_no_created.NewRow();

                                                                        dr_new["Company"] = GlobalVar.ActiveId;
                                                                        dr_new["fak_line_id"] = fa_line_id;
                                                                        dr_new["serie_no"] = get_serie_no;
                                                                        dr_new["fak_table_id"] = fa_tabel_id;
                                                                        dr_new["inven_serie_no_id"] = inven_serie_no_id;
                                                                        dt_series_no_created.Rows.Add(dr_new);
                                                                        dt_series_no_created.AcceptChanges();

                                                                        int return_new_id = 0;
                                                                        return_new_id = DbFunctionsAll.DoInsert_WOC(dt_series_no_created, dt_series_no_created.Rows.Count - 1, 1, true, ad_hoc_conn.cn);


                                                                        tmp_serie_created = true;

                                                                        if (in_batch_no == "")
                                                                        {
                                                                            in_batch_no = get_serie_no;
                                                                        }
                                                                        else
                                                                        {
                                                                            in_batch_no = in_batch_no + "|" + get_serie_no;
                                                                        }


                                                                        if (dr_series_record_index_toupd >= 0)
                                                                        {
                                                                            Decimal rest_quantity_trans = 0.00m;
                                                                            Decimal sales_quantity_trans = 0.00m;

                                                                            if (dt_batch_serie_working.Rows[dr_series_record_index_toupd]["rest_quantity"] != DBNull.Value)
                                                                                Decimal.TryParse(dt_batch_serie_working.Rows[dr_series_record_index_toupd]["rest_quantity"].ToString(), out rest_quantity_trans);
                                                                            if (dt_batch_serie_working.Rows[dr_series_record_index_toupd]["sales_quantity"] != DBNull.Value)
                                                                                Decimal.TryParse(dt_batch_serie_working.Rows[dr_series_record_index_toupd]["sales_quantity"].ToString(), out sales_quantity_trans);

                                                                            dt_batch_serie_working.Rows[dr_series_record_index_toupd]["rest_quantity"] = 0.00m;
                                                                            dt_batch_serie_working.Rows[dr_series_record_index_toupd]["sales_quantity"] = 1.00m;

                                                                            dt_batch_serie_working.AcceptChanges();
                                                                            return_new_id = DbFunctionsAll.DoUpdate_WOC(dt_batch_serie_working, dr_series_record_index_toupd, 1, true, "id", ad_hoc_conn.cn);
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                            // The cursor is reset after the chosen rows are
                                                            // processed.
                                                            Cursor.Current = Cursors.Default;


                                                            // batch_no is still empty here because the batch
                                                            // branch never runs alongside this one, so the line
                                                            // is stored with no batch number and only its
                                                            // serials.
                                                            _line_list[0].batch_number = batch_no;
                                                            _line_list[0].serial_number = in_batch_no;

                                                            // The cell-update handler is detached during the
                                                            // list-to-row copy and the id-keyed update, then
                                                            // reattached.
                                                            gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                            {
                                                                _ds_lines.AcceptChanges();

                                                                // Update id on sales line

                                                                DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", ad_hoc_conn.cn);

                                                                if (_identification_id > 0)
                                                                    db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_identification_id, _line_list[0].serial_number, _line_list[0].batch_number, ad_hoc_conn.cn);
                                                            }

                                                            gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;

                                                        }




                                                        // The picker is disposed after any dialog result.
                                                        frm.Dispose();

                                                    }

                                                }
                                                else if (dt_series_number.Rows.Count == 0)
                                                {
                                                    //Create series no

                                                    decimal dec_quantity = _line_list[0].Antal.Value;

                                                    // Same ceiling of the line quantity, passed to the
                                                    // create dialog as the number of serials to enter.
                                                    GlobalVar.quantity_seriel_no_to_take = (Int32)Math.Round(dec_quantity, MidpointRounding.ToEven);

                                                    if ((decimal)GlobalVar.quantity_seriel_no_to_take < dec_quantity)
                                                    {
                                                        GlobalVar.quantity_seriel_no_to_take++;
                                                    }

                                                    // Both tests repeat checks already made on the way
                                                    // here and hold whenever this point is reached.
                                                    if (dt_series_no_created.Rows.Count == 0)
                                                    {
                                                        if (dt_series_number.Rows.Count == 0)
                                                        {


                                                            // Create dialog for serials without a batch, for
                                                            // this line, head and item.
                                                            batch_serie_number_create frm = new batch_serie_number_create
                                                            (
                                                                inven_batch_or_seriel_no_type.Angiv_Serie_no,
                                                                1.00M,
                                                                fa_line_id,
                                                                fa_tabel_id,
                                                                inven_batch_or_seriel_no_from.sales,
                                                                true,
                                                                item_no,
                                                                GlobalVar.quantity_seriel_no_to_take,
                                                                ""
                                                            );

                                                            frm._dt_batch_serie = dt_series_number.Copy();

                                                            frm.Text = "Angiv (" + GlobalVar.quantity_seriel_no_to_take + ") serie nummer(e)";
                                                            frm.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                                            frm.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";

                                                            // Only OK leads to link rows and the line sync; any
                                                            // other result disposes the form.
                                                            DialogResult dr = frm.ShowDialog();

                                                            bool tmp_serie_created = false;

                                                            if (dr == DialogResult.OK)
                                                            {
                                                                dt_series_number.Rows.Clear();
                                                                dt_series_number = frm._dt_batch_serie.Copy();

                                                                frm.Dispose();

                                                                if (GlobalVar.MasterInfo.MasterStatus) MessageBoxLandaroUtil.Show("Tilbage", "Serienummer er oprettet = antal: " + dt_series_number.Rows.Count.ToString());

                                                                String in_batch_no = "";

                                                                if (dt_series_number.Rows.Count > 0)
                                                                {
                                                                    if (dt_series_no_created.Rows.Count == 0)
                                                                    {
                                                                        foreach (DataRow dr_row in dt_series_number.Rows)
                                                                        {

                                                                            String get_serie_no = dr_row["serie_number"].ToString();
                                                                            // inven_serie_no_id is not reset for each row, but
                                                                            // TryParse sets it to 0 when parsing fails, so an
                                                                            // earlier row's id cannot carry over.
                                                                            Int32.TryParse(dr_row["id"].ToString(), out inven_serie_no_id);

                                                                            if ((inven_serie_no_id > 0) && (get_serie_no != ""))
                                                                            {
                                                                                //Create row in temp


                                                                                DataRow dr_new = dt_series_no_created.NewRow();

                                                                                dr_new["Company"] = GlobalVar.ActiveId;
                                                                                dr_new["fak_line_id"] = fa_line_id;
                                                                                dr_new["serie_no"] = get_serie_no;
                                                                                dr_new["fak_table_id"] = fa_tabel_id;
                                                                                dr_new["inven_serie_no_id"] = inven_serie_no_id;
                                                                                dt_series_no_created.Rows.Add(dr_new);
                                                                                dt_series_no_created.AcceptChanges();

                                                                                int return_new_id = 0;
                                                                                return_new_id = DbFunctionsAll.DoInsert_WOC(dt_series_no_created, dt_series_no_created.Rows.Count - 1, 1, true, ad_hoc_conn.cn);


                                                                                tmp_serie_created = true;

                                                                                if (in_batch_no == "")
                                                                                {
                                                                                    in_batch_no = get_serie_no;
                                                                                }
                                                                                else
                                                                                {
                                                                                    in_batch_no = in_batch_no + "|" + get_serie_no;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }


                                                                // The line gets an empty batch number and the
                                                                // |-joined serial string, then the same sync to the
                                                                // row, database and transaction follows.
                                                                _line_list[0].batch_number = batch_no;
                                                                _line_list[0].serial_number = in_batch_no;

                                                                gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                {
                                                                    _ds_lines.AcceptChanges();

                                                                    // Update id on sales line

                                                                    DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", ad_hoc_conn.cn);

                                                                    if (_identification_id > 0)
                                                                        db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_identification_id, _line_list[0].serial_number, _line_list[0].batch_number, ad_hoc_conn.cn);
                                                                }

                                                                gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;



                                                            }
                                                            else
                                                            {
                                                                // A cancelled serial create dialog is disposed and
                                                                // nothing is stored.
                                                                frm.Dispose();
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


                    // Production pick lists need the ModProduktion_2 license, a Produktion item
                    // type as read before any assembly replacement, and an inserted line id.
                    if (LicenseUtils.ModProduktion_2)
                    {
                        if (
                            (item_type == LagerVareTyper.Produktion) &&
                            (new_id > 0)
                            )
                        {
                            // Count() is the LINQ extension; an empty pick list skips this block.
                            if (_mps_salesline_pick_list.Count() > 0)
                            {
                                // Each pick-list entry gets the new line id, so the stored rows
                                // point at this line.
                                foreach (mps_class.mps_sales_pick_list temp_line_pick_info in _mps_salesline_pick_list)
                                {
                                    temp_line_pick_info.line_id = new_id;
                                }

                                DataTable dt_mps_salesline_pick_list = new DataTable();

                                // An empty table with the mps_sales_pick_list columns is built,
                                // and the converter then fills it with one row per list entry.
                                dt_mps_salesline_pick_list = db_get_empty_tables_func.get_empty_table(ad_hoc_conn.da, "mps_sales_pick_list");

                                dt_mps_salesline_pick_list = list_converter.convert_list_to_datatable_insert<mps_class.mps_sales_pick_list>(_mps_salesline_pick_list, dt_mps_salesline_pick_list);

                                // AcceptChanges clears the row states; the inserts below pick each
                                // row by index.
                                dt_mps_salesline_pick_list.AcceptChanges();

                                if (dt_mps_salesline_pick_list.Rows.Count > 0)
                                {
                                    try
                                    {
                                        // All pick-list rows are inserted through GlobalVar's
                                        // tracking connection and transaction, not through
                                        // ad_hoc_conn, and are committed together after the loop.
                                        BookingFuncs.StartTracking();

                                        // Inserts every row from index 0 to Count - 1; for 3 rows
                                        // that is indexes 0, 1 and 2.
                                        for (int i = 0; i <= dt_mps_salesline_pick_list.Rows.Count - 1; i++)
                                        {
                                            DbFunctionsAll.DoInsertTA(dt_mps_salesline_pick_list, i, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }



                                        BookingFuncs.CommitTransAction();


                                    }
                                    catch
                                    {
                                        // Any exception from the inserts or the commit shows this
                                        // message first, then rolls back the tracked transaction;
                                        // the line itself is already saved through ad_hoc_conn.
                                        MessageBoxLandaroUtil.Show("Information", "Fejl gemme stykliste i database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        BookingFuncs.RollBackTracking();
                                    }
                                }
                            }
                        }
                    }


                    // A non-empty HovedVareNr leads to insert_samlelist_items with the configured
                    // sales-price setting cast to assemble_product_salesprice_method; the wait
                    // cursor covers that call.
                    if (_line_list[0].HovedVareNr != "")
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        assemble_product_salesprice_method assemble_product_salesprice_method_setup = new assemble_product_salesprice_method();
                        assemble_product_salesprice_method_setup = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;

                        insert_samlelist_items(_head_list[0], _line_list[0], assemble_product_salesprice_method_setup, ad_hoc_conn.cn, ad_hoc_conn.da);

                        Cursor.Current = Cursors.Default;
                    }

                    // Head totals are recalculated last, after the line and any related rows are
                    // saved.
                    calc_head_totals(ad_hoc_conn.cn);

                }



            }
            else if (_line_list[0].id != 0)
            {
                // Update branch: the committed row is found and its index is recorded the same way
                // as in the insert branch.
                var row_edit = ((DataRowView)_bs_lines.Current).Row;

                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row_edit);


                String vare_nr_orig = "";
                // The VareNr from the row's Original version is read before any AcceptChanges,
                // which would replace it with the current value. It names the item whose stock sum
                // is recalculated if the transaction is removed. Reading Original throws when the
                // row has no original version.
                vare_nr_orig = _ds_lines.Tables[_line_table_name].Rows[_row_index]["VareNr", DataRowVersion.Original].ToString();

                List<DataColumn> columns_changed = new List<DataColumn>();

                // GetChangedColumns works on the row's versions. When nothing changed, no
                // connection is opened and nothing is saved.
                columns_changed = list_converter.GetChangedColumns(row_edit);

                if (columns_changed.Count > 0)
                {
                    using (db_conn ad_hoc_conn = new db_conn(this.Name))
                    {
                        _identification_id = 0;
                        // The stored identification id is read from the row; a value that does not
                        // parse as Int64 leaves 0, which means no transaction.
                        Int64.TryParse(_ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id", DataRowVersion.Current].ToString(), out _identification_id);

                        Lagerkoder stock_post = 0;

                        stock_post = (Lagerkoder)_line_list[0].LagerKode;

                        if (process_inventory_transactions)
                        {
                            // Stocked Vare lines have their transaction rebooked from the edited
                            // row; otherwise a line that stopped being Vare loses its transaction.
                            if (
                                (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                && ((stock_post == Lagerkoder.Lagerfort) ||
                                (stock_post == Lagerkoder.Walk_in_Goods))
                                )
                            {
                                _dt_inven_transact = new DataTable();
                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(ad_hoc_conn.da, _identification_id);

                                // The existing transaction for this id, which may be absent, is
                                // handed to the booking call with false where the new-line path
                                // passes true; the call can change _identification_id through ref.
                                if (BookingFuncs.inven_transactions_from_order_lines_TA(row_edit, _dt_inven_transact,
                                    false, this_order_processing, quantity_negative_neutralize, ref _identification_id, _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0, _head_list[0].Valuta, _head_list[0].Kurs.Value, 0,
                                    ad_hoc_conn.da, ad_hoc_conn.cn)
                                )
                                {

                                }
                            }
                            else if (
                                (_FakturaLineTypes_now != FakturaLineTypes.Vare)
                                && ((_FakturaLineTypes_before == FakturaLineTypes.Vare))
                                )
                            {
                                if (_identification_id > 0)
                                {
                                    _dt_inven_transact = new DataTable();
                                    _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(ad_hoc_conn.da, _identification_id);

                                    // DoDelete_WOC removes row 0 of the fetched transactions,
                                    // matched on id. The id is then cleared so the line no longer
                                    // points at it, and the stock sum of the original item number
                                    // is recalculated.
                                    int ret_delete = DbFunctionsAll.DoDelete_WOC(_dt_inven_transact, 0, "id", ad_hoc_conn.cn);
                                    _identification_id = 0;

                                    GlobalFunctions.inven_sum_update_from_inven_transactions(vare_nr_orig, ad_hoc_conn.da, ad_hoc_conn.cn);
                                }
                            }
                        }



                        // The current identification id, 0 after a removal, and a line_action of 0
                        // are written onto the row.
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;

                        // AcceptChanges follows the change check and the Original read above, both
                        // of which need the row versions it discards.
                        _ds_lines.Tables[_line_table_name].AcceptChanges();

                        // The row is saved by index, matched on the id column.
                        int ret_upd = DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", ad_hoc_conn.cn);

                        // Head totals are recalculated after the line update, over the same
                        // connection.
                        calc_head_totals(ad_hoc_conn.cn);
                    }
                }
            }
        }

        #endregion


    }
}
