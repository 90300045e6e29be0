/*
 * Handles the batch menu action on a sales order form for the line held in _line_list[0], using
 * one database connection for all reads and writes. When the line already has a batch link in the
 * temporary batch table, the user can keep it, or answer No to have every temporary batch and
 * serial link removed. Removed stock records are deleted if they were made for this order line, or
 * otherwise given back their quantity. When no link exists and the item is batch or lot stocked,
 * the user creates or picks one batch; the link is stored and the line, its inventory transaction
 * and the batch quantities are updated. The serial handler reads temporary serial rows but acts on
 * none of them.
 */
#region Using Directives

using System;
using System.Linq;
using System.Linq.Expressions;

using System.ComponentModel.Design;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Resources;

using MenuToolLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using ToolLib;
using FastReport;
using FastReport.Data;


using Landaro.DAL;
using Landaro.Reports;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Produktion;
using Landaro.Utilities.Enities;
using Landaro.BusinessLogic;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Enities.purchase_head_class;
using Landaro.Utilities.Enities.purchase_line_class;
using Landaro.Utilities.Enities.Company_config_class;

using System.Data.SqlTypes;

using Application = System.Windows.Forms.Application;
using Landaro.EDI;
using Landaro.Functions;

using System.IO.Ports;
using System.Drawing.Drawing2D;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Z.BulkOperations;


#endregion


namespace Landaro.Salg
{
    public partial class sales_order_form
    {

        #region show_batch_Click
        /// <summary>
        /// Entry point for the batch menu item. Nothing happens unless _line_list is set, the
        /// batch/serial licence flag is on and the line has a positive id. Every later step reads
        /// and writes _line_list[0], so the list must hold at least one element.
        /// </summary>
        private void show_batch_Click(object sender, EventArgs e)
        {
            // A null list ends the handler silently, with no message to the user.
            if (_line_list != null)
            {
                // The licence flag gates the whole feature; with it off the click does nothing.
                if (LicenseUtils.ModBatchSerie)
                {
                    // A line id of zero or less skips all the work below without any message.
                    if (_line_list[0].id > 0)
                    {
                        // BatchNr holds a numeric code, not a batch number, and it is compared
                        // with LagerBatch_SerieNrkoder values. If parsing fails vareNr stays 0 and
                        // is treated as "no batch handling".
                        int vareNr = 0;
                        Int32.TryParse(_line_list[0].BatchNr.ToString(), out vareNr);

                        // Both an item number and a batch code of chosen or automatic are
                        // required; any other combination falls through to the "no batch for this
                        // line" message at the end.
                        if (_line_list[0].VareNr != "" && (vareNr == (int)LagerBatch_SerieNrkoder.InvenBatchNrValg || vareNr == (int)LagerBatch_SerieNrkoder.InvenBatchNrAuto))
                        {
                            #region Batch & serie navn og nummer

                            // The line id keys every temporary batch/serial lookup and every
                            // inventory record check below.
                            int fak_line_id = _line_list[0].id;

                            // The storage code decides further down whether a new batch link may
                            // be made; only Batch and Lot qualify.
                            Lagerkoder LageKode = (Lagerkoder)0;
                            LageKode = (Lagerkoder)_line_list[0].LagerKode;


                            // One connection serves every query, delete and update in this
                            // handler, and it is disposed when the block ends, including after the
                            // caught exception below.
                            using (db_conn cls_db01 = new db_conn(this.Name))
                            {
                                // Reads the temporary batch links already stored for this sales
                                // line; its row count picks between the keep/remove branch and the
                                // add branch.
                                DataTable dt_fak_line_batch_tmp = db_batch_serie_func.get_SalesLine_batch_TMP(fak_line_id, cls_db01.da);
                                #region Find/vis batch og/eller serienummer i TMP tabel fak_line_batch_temp

                                // Only the first row's batch_no is shown in the question, even
                                // when several links exist.
                                if (dt_fak_line_batch_tmp.Rows.Count > 0)
                                {
                                    // Answering Yes leaves everything unchanged. Answering No runs
                                    // the cleanup below, which removes both batch and serial links
                                    // so a new batch can be given through this menu item.
                                    if (MessageBoxLandaroUtil.Show("Batchnummer", "Denne linje har [ " + dt_fak_line_batch_tmp.Rows[0]["batch_no"].ToString() + " ] batchnummer angivet!\n\nEr det rigtigt?\n\n- [Ja] Angivet batchnummer forbliver uændret!\n- [Nej] fjernes det aktuelle batchnummer, og der gives mulighed for at angive et nyt via dette menupunkt!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        #region slet batch nummer

                                        // Any exception in the cleanup is caught and logged, so
                                        // the user gets no error dialog and the cleanup may be
                                        // left part done.
                                        try
                                        {
                                            // The row behind the grid's current position is
                                            // located by index in the line table. That index is
                                            // what update_datatable_from_sales_line_list and
                                            // DoUpdate_WOC use to find the row to write.
                                            DataRow dr_fak_line = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr_fak_line);

                                            // The item type is read from the line, but nothing
                                            // below depends on it.
                                            LagerVareTyper varetype = (LagerVareTyper)LagerVareTyper.Normal;
                                            varetype = (LagerVareTyper)LagerVareTyper.Normal;
                                            varetype = (LagerVareTyper)_line_list[0].Varetype;

                                            // The cleanup only runs for item lines; for other line
                                            // types the question was answered but nothing is
                                            // removed.
                                            if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                            {
                                                string varenr = _line_list[0].VareNr;
                                                int fak_table_id = 0;
                                                // The order head id is compared with each stock
                                                // record's purch_id to decide whether that record
                                                // belongs to this order.
                                                fak_table_id = _head_list[0].id;
                                                fak_line_id = _line_list[0].id;

                                                #region Batchnummer slet og ryd op
                                                DataTable dt_fak_line_batch_tmp02 = new DataTable();
                                                // The temporary batch rows are read again inside the
                                                // try block and then walked one by one.
                                                dt_fak_line_batch_tmp02 = db_batch_serie_func.get_SalesLine_batch_TMP(fak_line_id, cls_db01.da);

                                                if (dt_fak_line_batch_tmp02.Rows.Count > 0)
                                                {
                                                    foreach (DataRow dr_batch in dt_fak_line_batch_tmp02.Rows)
                                                    {
                                                        // Starting at -1 means a null or unparsable
                                                        // inven_serie_no_id leaves no record to touch, and
                                                        // that row is skipped.
                                                        int inven_serie_no_id = -1;
                                                        if (dr_batch["inven_serie_no_id"] != DBNull.Value) Int32.TryParse(dr_batch["inven_serie_no_id"].ToString(), out inven_serie_no_id);
                                                        if (inven_serie_no_id > 0)
                                                        {
                                                            // The flag records whether the stock record is tied
                                                            // to this exact order and line and can be deleted
                                                            // outright.
                                                            bool slet_batch_og_serie_nummer = false;

                                                            DataTable dt_inven_serie_no = new DataTable();
                                                            // Fetches the stock batch/serial record that the
                                                            // temporary link points to; only a result with
                                                            // exactly one row is acted on.
                                                            dt_inven_serie_no = db_batch_serie_func.get_inven_serie_no(inven_serie_no_id, cls_db01.da);

                                                            if (dt_inven_serie_no.Rows.Count == 1)
                                                            {
                                                                int purch_included_id = 0; int sales_included_id = 0;

                                                                // Null purch_id or sales_id values stay 0, which
                                                                // fails the positive test below and sends the record
                                                                // to the quantity-return path.
                                                                if (dt_inven_serie_no.Rows[0]["purch_id"] != DBNull.Value) Int32.TryParse(dt_inven_serie_no.Rows[0]["purch_id"].ToString(), out purch_included_id);
                                                                if (dt_inven_serie_no.Rows[0]["sales_id"] != DBNull.Value) Int32.TryParse(dt_inven_serie_no.Rows[0]["sales_id"].ToString(), out sales_included_id);

                                                                // A record is deleted only when its sales_id equals
                                                                // this line id and its purch_id equals this order's
                                                                // head id. For example, with line id 812 and head id
                                                                // 57, a record with sales_id 812 and purch_id 57 is
                                                                // deleted. A record with sales_id 0, or with another
                                                                // order's values, keeps existing and gets its
                                                                // quantity back.
                                                                if (sales_included_id > 0 && purch_included_id > 0)
                                                                {
                                                                    if (sales_included_id == fak_line_id && purch_included_id == fak_table_id)
                                                                    {
                                                                        slet_batch_og_serie_nummer = true;
                                                                    }
                                                                }

                                                                if (slet_batch_og_serie_nummer)
                                                                {
                                                                    // Deletes the single fetched stock record, located
                                                                    // by its id column; the returned count is not
                                                                    // checked.
                                                                    int result_delete_inven_serie_no = DbFunctionsAll.DoDelete_WOC(dt_inven_serie_no, 0, "id", cls_db01.cn);
                                                                }
                                                                else if (!slet_batch_og_serie_nummer)
                                                                {

                                                                    decimal rest_quantity = 0.00m; decimal sales_quantity = 0.00m;

                                                                    // Null or unparsable quantity fields count as zero
                                                                    // before the line quantity is applied.
                                                                    if (dt_inven_serie_no.Rows[0]["rest_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_serie_no.Rows[0]["rest_quantity"].ToString(), out rest_quantity);
                                                                    if (dt_inven_serie_no.Rows[0]["sales_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_serie_no.Rows[0]["sales_quantity"].ToString(), out sales_quantity);

                                                                    // Worked numbers: with rest_quantity 10,
                                                                    // sales_quantity 4 and a line Antal of 3, the record
                                                                    // becomes 13 remaining and 1 sold.
                                                                    dt_inven_serie_no.Rows[0]["rest_quantity"] = (decimal)(rest_quantity + (decimal)_line_list[0].Antal);
                                                                    dt_inven_serie_no.Rows[0]["sales_quantity"] = (decimal)(sales_quantity - (decimal)_line_list[0].Antal);
                                                                    // AcceptChanges marks the in-memory edit as
                                                                    // committed; the database write is done by
                                                                    // DoUpdate_WOC on row 0 by its id.
                                                                    dt_inven_serie_no.AcceptChanges();

                                                                    int result_do_update = DbFunctionsAll.DoUpdate_WOC(dt_inven_serie_no, 0, (int)db_ga.UpdateModeAndAdap, true, "id", cls_db01.cn);
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // All temporary batch links for the line are removed
                                                    // after the loop, whatever each stock record update
                                                    // returned.
                                                    db_batch_serie_func.delete_SalesLine_batch_TMP_id(fak_line_id, cls_db01.da);
                                                }

                                                #endregion

                                                #region Serienummer slet og ryd op
                                                // The same cleanup is repeated for the temporary
                                                // serial links, since both kinds are cleared on a No
                                                // answer.
                                                DataTable dt_fak_line_serie_tmp = new DataTable();
                                                dt_fak_line_serie_tmp = db_batch_serie_func.get_SalesLine_serie_TMP(fak_line_id, cls_db01.da);

                                                if (dt_fak_line_serie_tmp.Rows.Count > 0)
                                                {
                                                    foreach (DataRow dr_batch in dt_fak_line_serie_tmp.Rows)
                                                    {
                                                        // As in the batch loop, a missing or unparsable
                                                        // stock id leaves -1 and skips the row.
                                                        int inven_serie_no_id = -1;
                                                        if (dr_batch["inven_serie_no_id"] != DBNull.Value) Int32.TryParse(dr_batch["inven_serie_no_id"].ToString(), out inven_serie_no_id);
                                                        if (inven_serie_no_id > 0)
                                                        {
                                                            bool slet_batch_og_serie_nummer = false;

                                                            DataTable dt_inven_serie_no = new DataTable();
                                                            dt_inven_serie_no = db_batch_serie_func.get_inven_serie_no(inven_serie_no_id, cls_db01.da);

                                                            // Only a lookup returning exactly one stock record
                                                            // is handled; zero or several rows are ignored.
                                                            if (dt_inven_serie_no.Rows.Count == 1)
                                                            {
                                                                int purch_included_id = 0; int sales_included_id = 0;

                                                                if (dt_inven_serie_no.Rows[0]["purch_id"] != DBNull.Value) Int32.TryParse(dt_inven_serie_no.Rows[0]["purch_id"].ToString(), out purch_included_id);
                                                                if (dt_inven_serie_no.Rows[0]["sales_id"] != DBNull.Value) Int32.TryParse(dt_inven_serie_no.Rows[0]["sales_id"].ToString(), out sales_included_id);

                                                                // The same ownership rule as for batches applies: a
                                                                // serial record is deleted only if its sales_id is
                                                                // this line id and its purch_id is this order's head
                                                                // id.
                                                                if (sales_included_id > 0 && purch_included_id > 0)
                                                                {
                                                                    if (sales_included_id == fak_line_id && purch_included_id == fak_table_id)
                                                                    {
                                                                        slet_batch_og_serie_nummer = true;
                                                                    }
                                                                }

                                                                // A serial record made for this order line is
                                                                // deleted; any other serial record is put back in
                                                                // stock.
                                                                if (slet_batch_og_serie_nummer)
                                                                {
                                                                    int result_delete_inven_serie_no = DbFunctionsAll.DoDelete_WOC(dt_inven_serie_no, 0, "id", cls_db01.cn);
                                                                }
                                                                else if (!slet_batch_og_serie_nummer)
                                                                {

                                                                    decimal rest_quantity = 0.00m; decimal sales_quantity = 0.00m;

                                                                    if (dt_inven_serie_no.Rows[0]["rest_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_serie_no.Rows[0]["rest_quantity"].ToString(), out rest_quantity);
                                                                    if (dt_inven_serie_no.Rows[0]["sales_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_serie_no.Rows[0]["sales_quantity"].ToString(), out sales_quantity);

                                                                    // The quantities read above do not affect the
                                                                    // result; a serial record is always set back to one
                                                                    // unit remaining and none sold, whatever the line
                                                                    // quantity was.
                                                                    dt_inven_serie_no.Rows[0]["rest_quantity"] = (decimal)1;
                                                                    dt_inven_serie_no.Rows[0]["sales_quantity"] = (decimal)0;
                                                                    dt_inven_serie_no.AcceptChanges();

                                                                    // Writes the reset serial record, located by its id,
                                                                    // to the database.
                                                                    int result_do_update = DbFunctionsAll.DoUpdate_WOC(dt_inven_serie_no, 0, (int)db_ga.UpdateModeAndAdap, true, "id", cls_db01.cn);
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Removes every temporary serial link of the line
                                                    // once all its stock records are handled.
                                                    db_batch_serie_func.delete_SalesLine_serie_TMP_id(fak_line_id, cls_db01.da);
                                                }

                                                #endregion

                                                // Both numbers are cleared on the line object so the
                                                // grid row and the inventory transaction get empty
                                                // values below.
                                                _line_list[0].serial_number = "";
                                                _line_list[0].batch_number = "";

                                                // The grid's cell-update handler is detached so that
                                                // writing the line list back into the bound table
                                                // does not run grid_sales_lines_AfterCellUpdate; it
                                                // is attached again afterwards.
                                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);

                                                // Copies _line_list into the dataset row at
                                                // _row_index. Only when that copy reports success is
                                                // the row saved and the inventory transaction
                                                // changed.
                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                {
                                                    _ds_lines.AcceptChanges();
                                                    // Saves the single line row at _row_index to the
                                                    // database, located by its id.
                                                    DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, (int)db_ga.UpdateModeAndAdap, true, "id",  cls_db01.cn);

                                                    long identification_id = 0L;
                                                    // A null or unparsable identification_id stays 0,
                                                    // and then no inventory transaction is updated.
                                                    if (_line_list[0].identification_id != null) long.TryParse(_line_list[0].identification_id.ToString(), out identification_id);

                                                    if (identification_id > 0)
                                                    {
                                                        // The inventory transaction linked by
                                                        // identification_id gets the now empty serial and
                                                        // batch numbers, so it matches the sales line.
                                                        db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(identification_id, _line_list[0].serial_number, _line_list[0].batch_number, cls_db01.cn);
                                                    }
                                                }

                                                // Re-attaches the handler detached above so that
                                                // user edits in the grid are processed again.
                                                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            // The log entry is named from the current time with
                                            // slashes, spaces and colons removed. The message
                                            // names the voucher number and the line id.
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved sletning/oprydning i batch/serie nummer på salgsordre " + _line_list[0].BilagsNr.ToString() + " linje id: " + _line_list[0].id.ToString(), ex, "");
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                                #region Tilføjelse hvis batch/serie nr er langsom og der vælges undlad at vis batch/serie nr vinduer
                                else
                                {
                                    // The licence flag is tested again here; it already had to be
                                    // true to reach this branch.
                                    if (LicenseUtils.ModBatchSerie)
                                    {
                                        // An empty item number skips the add path with no message.
                                        if (_line_list[0].VareNr != "")
                                        {
                                            LagerVareTyper varetype = (LagerVareTyper)LagerVareTyper.Normal;
                                            varetype = (LagerVareTyper)LagerVareTyper.Normal;
                                            varetype = (LagerVareTyper)_line_list[0].Varetype;

                                            // New batch links are only made for item lines.
                                            if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                            {
                                                // Only Batch or Lot storage codes lead to a batch
                                                // being chosen or created; other storage codes end
                                                // the click silently.
                                                if (LageKode == (Lagerkoder)Lagerkoder.Batch || LageKode == (Lagerkoder)Lagerkoder.Lot)
                                                {
                                                    string varenr = _line_list[0].VareNr;
                                                    string batch_no = "";
                                                    int fak_table_id = 0;
                                                    // The order head id is passed to the dialogs and
                                                    // stored on the new link row, tying the link to this
                                                    // order.
                                                    fak_table_id = _head_list[0].id;

                                                    if (varenr != "")
                                                    {
                                                        // The outer test also accepts a chosen/auto serial
                                                        // code, but the inner test needs the batch code.
                                                        // When only the serial code matches, nothing further
                                                        // happens.
                                                        if (_item_batch_no_code == LagerBatch_SerieNrkoder.InvenBatchNrValg ||
                                                          _item_batch_no_code == LagerBatch_SerieNrkoder.InvenBatchNrAuto ||
                                                          _item_serie_no_code == LagerBatch_SerieNrkoder.InvenBatchNrValg ||
                                                          _item_serie_no_code == LagerBatch_SerieNrkoder.InvenBatchNrAuto)
                                                        {

                                                            if (_item_batch_no_code == LagerBatch_SerieNrkoder.InvenBatchNrValg || _item_batch_no_code == LagerBatch_SerieNrkoder.InvenBatchNrAuto)
                                                            {

                                                                #region Batchnummer
                                                                // The temporary links are read again. The empty
                                                                // result doubles as a table with the right columns
                                                                // for the new link row added below.
                                                                DataTable dt_fak_line_batch = new DataTable();
                                                                dt_fak_line_batch = db_batch_serie_func.get_SalesLine_batch_TMP(fak_line_id, cls_db01.da);
                                                                // Nothing is added if a link has appeared for this
                                                                // line in the meantime.
                                                                if (dt_fak_line_batch.Rows.Count == 0)
                                                                {
                                                                    #region Finder batchnummer
                                                                    DataTable dt_inven_batch_no = new DataTable();
                                                                    // Looks up batches of this item for the line's
                                                                    // quantity. An empty result leads to creating a
                                                                    // batch, any rows lead to choosing one.
                                                                    dt_inven_batch_no = db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales(varenr, (decimal)_line_list[0].Antal, cls_db01.da);

                                                                    #region Ikke fundet
                                                                    // No batch is available, so the user is asked to
                                                                    // type in a new one.
                                                                    if (dt_inven_batch_no.Rows.Count == 0)
                                                                    {
                                                                        #region Opret/angiv batchnummer
                                                                        // The number of units to take is the quantity
                                                                        // rounded up for positive values. Math.Round rounds
                                                                        // halves to even, so the next line adds one if
                                                                        // rounding went down. Example: Antal 2.3 rounds to
                                                                        // 2, 2 < 2.3 gives 3; Antal 2.5 rounds to 2, giving
                                                                        // 3; Antal 3.5 rounds to 4 and stays 4; Antal 0
                                                                        // stays 0.
                                                                        decimal qty = (decimal)_line_list[0].Antal;
                                                                        // The result is stored in a shared global rather
                                                                        // than a local because it is also passed to the
                                                                        // dialog below.
                                                                        GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(qty);
                                                                        if ((decimal)GlobalVar.quantity_seriel_no_to_take < qty) GlobalVar.quantity_seriel_no_to_take++;

                                                                        // Opens the create dialog for a batch from the
                                                                        // sales-order-create source. It gets the line id,
                                                                        // the head id, the item number and the rounded
                                                                        // quantity.
                                                                        Landaro.Functions.batch_serie_number_create frm_post_batch_no_create = new Landaro.Functions.batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type.Batch, 1.00m, fak_line_id, fak_table_id, Landaro.Utilities.inven_batch_or_seriel_no_from.Sales_create_order, true, varenr, GlobalVar.quantity_seriel_no_to_take, "");
                                                                        // The dialog gets a copy of the empty lookup result,
                                                                        // so changes inside it do not touch
                                                                        // dt_inven_batch_no.
                                                                        frm_post_batch_no_create._dt_batch_serie = dt_inven_batch_no.Copy();
                                                                        frm_post_batch_no_create.Text = "Angiv (1) batch nummer";
                                                                        frm_post_batch_no_create.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                                        // The label tells the user that a batch number can
                                                                        // hold at most 50 characters.
                                                                        frm_post_batch_no_create.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";

                                                                        // The dialog is modal, and the flow only continues
                                                                        // on OK; any other result just disposes it.
                                                                        DialogResult dlgResult_post_batch_no_create = frm_post_batch_no_create.ShowDialog();
                                                                        if (dlgResult_post_batch_no_create == DialogResult.OK)
                                                                        {
                                                                            // The create result is read before Dispose, because
                                                                            // the form's fields are gone once it is disposed.
                                                                            int return_insert_result = frm_post_batch_no_create._return_value_create;
                                                                            frm_post_batch_no_create.Dispose();

                                                                            // A result of zero or less means no batch was
                                                                            // created, and the line is left unchanged.
                                                                            if (return_insert_result > 0)
                                                                            {
                                                                                dt_inven_batch_no = new DataTable();
                                                                                // The new batch is looked up by item, order head and
                                                                                // line id; only the first returned row is used.
                                                                                dt_inven_batch_no = db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales_created(varenr, fak_table_id, fak_line_id, cls_db01.da);
                                                                                if (dt_inven_batch_no.Rows.Count > 0)
                                                                                {
                                                                                    batch_no = "";
                                                                                    batch_no = dt_inven_batch_no.Rows[0]["batch_no"].ToString();

                                                                                    int get_inven_serie_no_id = 0;
                                                                                    // The stock record id read here becomes the
                                                                                    // inven_serie_no_id of the link, which is how the
                                                                                    // cleanup branch later finds the record.
                                                                                    Int32.TryParse(dt_inven_batch_no.Rows[0]["id"].ToString(), out get_inven_serie_no_id);

                                                                                    // A link is only stored when both a batch number and
                                                                                    // a positive record id were read.
                                                                                    if (batch_no != "" && get_inven_serie_no_id > 0)
                                                                                    {
                                                                                        // The new temporary link row carries the active
                                                                                        // company, the line and head ids, the batch number
                                                                                        // and the stock record id.
                                                                                        DataRow dr_batch = dt_fak_line_batch.NewRow();
                                                                                        dr_batch["Company"] = GlobalVar.ActiveId;
                                                                                        dr_batch["fak_line_id"] = fak_line_id;
                                                                                        dr_batch["batch_no"] = batch_no;
                                                                                        dr_batch["fak_table_id"] = fak_table_id;
                                                                                        dr_batch["inven_serie_no_id"] = get_inven_serie_no_id;

                                                                                        dt_fak_line_batch.Rows.Add(dr_batch);
                                                                                        // AcceptChanges is called before the insert, and
                                                                                        // DoInsert_WOC is given the index of the newly added
                                                                                        // last row.
                                                                                        dt_fak_line_batch.AcceptChanges();
                                                                                        int result_do_insert = DbFunctionsAll.DoInsert_WOC(dt_fak_line_batch, dt_fak_line_batch.Rows.Count - 1, (int)db_ga.UpdateModeAndAdap, true, cls_db01.cn);

                                                                                        // The chosen batch number is set on the line object
                                                                                        // before it is copied into the grid's table.
                                                                                        _line_list[0].batch_number = batch_no;

                                                                                        // The grid's current row is looked up again here,
                                                                                        // because this branch did not set _row_index
                                                                                        // earlier.
                                                                                        DataRow dr_fak_line = ((DataRowView)_bs_lines.Current).Row;
                                                                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr_fak_line);

                                                                                        // The handler is detached for the same reason as in
                                                                                        // the cleanup: the programmatic write-back must not
                                                                                        // fire grid edit logic.
                                                                                        gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);

                                                                                        if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                                        {
                                                                                            _ds_lines.AcceptChanges();
                                                                                            // Persists the updated line row, now carrying the
                                                                                            // new batch number.
                                                                                            DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, (int)db_ga.UpdateModeAndAdap, true, "id",  cls_db01.cn);

                                                                                            long identification_id = 0L;
                                                                                            // A null or unparsable identification_id stays 0,
                                                                                            // and then the inventory transaction is not touched.
                                                                                            if (_line_list[0].identification_id != null) long.TryParse(_line_list[0].identification_id.ToString(), out identification_id);

                                                                                            if (identification_id > 0)
                                                                                            {
                                                                                                // Only the batch number of the linked inventory
                                                                                                // transaction is updated; its serial number is left
                                                                                                // as it was.
                                                                                                db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(identification_id, _line_list[0].batch_number, cls_db01.cn);
                                                                                            }
                                                                                        }

                                                                                        // Restores normal grid edit handling after the
                                                                                        // write-back.
                                                                                        gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        else if (dlgResult_post_batch_no_create != DialogResult.OK) frm_post_batch_no_create.Dispose();
                                                                        #endregion
                                                                    }
                                                                    #endregion
                                                                    #region Fundet
                                                                    else if (dt_inven_batch_no.Rows.Count > 0)
                                                                    {
                                                                        // Batches exist, so the find dialog is opened for
                                                                        // the sales-find source with the line and head ids.
                                                                        Landaro.Functions.batch_serie_number_create frm_post_batch_no_find = new Landaro.Functions.batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type.Batch, 1.00m, fak_line_id, fak_table_id, Landaro.Utilities.inven_batch_or_seriel_no_from.Sales_find);

                                                                        // The dialog shows a copy of the found batches; the
                                                                        // original table is kept here to adjust quantities
                                                                        // after the choice.
                                                                        frm_post_batch_no_find._dt_batch_serie = dt_inven_batch_no.Copy();
                                                                        frm_post_batch_no_find.Text = "Vælg (1) batch nummer";
                                                                        frm_post_batch_no_find.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                                        frm_post_batch_no_find.l_angiv_batch_or_serie_max_info.Text = "";

                                                                        // Modal pick; the batch is taken from the dialog
                                                                        // grid's active row once the user confirms.
                                                                        DialogResult dlgResult_post_batch_no_find = frm_post_batch_no_find.ShowDialog();
                                                                        if (dlgResult_post_batch_no_find == DialogResult.OK)
                                                                        {
                                                                            // OK with no active row just disposes the dialog and
                                                                            // changes nothing.
                                                                            if (frm_post_batch_no_find.grid_batch_serie_no.ActiveRow != null)
                                                                            {
                                                                                // When the master flag is on, the chosen batch
                                                                                // number is shown in a plain message box first.
                                                                                if (GlobalVar.MasterInfo.MasterStatus) MessageBox.Show(frm_post_batch_no_find.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString());

                                                                                batch_no = "";
                                                                                // The batch number and record id are read from the
                                                                                // grid cells before the dialog is disposed.
                                                                                batch_no = frm_post_batch_no_find.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString();
                                                                                int get_inven_serie_no_id = 0;
                                                                                Int32.TryParse(frm_post_batch_no_find.grid_batch_serie_no.ActiveRow.Cells["id"].Value.ToString(), out get_inven_serie_no_id);
                                                                                // Disposed only after the grid cells were read,
                                                                                // since the grid belongs to this form.
                                                                                frm_post_batch_no_find.Dispose();

                                                                                // An empty batch number or an id that is not
                                                                                // positive stores nothing and leaves stock
                                                                                // untouched.
                                                                                if (batch_no != "" && get_inven_serie_no_id > 0)
                                                                                {
                                                                                    // The link row gets the same fields as on the create
                                                                                    // path, so the cleanup branch treats both the same
                                                                                    // way.
                                                                                    DataRow dr_batch = dt_fak_line_batch.NewRow();
                                                                                    dr_batch["Company"] = GlobalVar.ActiveId;
                                                                                    dr_batch["fak_line_id"] = fak_line_id;
                                                                                    dr_batch["batch_no"] = batch_no;
                                                                                    dr_batch["fak_table_id"] = fak_table_id;
                                                                                    dr_batch["inven_serie_no_id"] = get_inven_serie_no_id;

                                                                                    dt_fak_line_batch.Rows.Add(dr_batch);
                                                                                    dt_fak_line_batch.AcceptChanges();
                                                                                    // Inserts the newly added last row of the link
                                                                                    // table.
                                                                                    int result_do_insert = DbFunctionsAll.DoInsert_WOC(dt_fak_line_batch, dt_fak_line_batch.Rows.Count - 1, (int)db_ga.UpdateModeAndAdap, true, cls_db01.cn);

                                                                                    // The picked batch number goes onto the line object
                                                                                    // before the write-back.
                                                                                    _line_list[0].batch_number = batch_no;

                                                                                    DataRow dr_fak_line = ((DataRowView)_bs_lines.Current).Row;
                                                                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr_fak_line);

                                                                                    // Handler detached around the write-back as on the
                                                                                    // other paths.
                                                                                    gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);

                                                                                    if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                                    {
                                                                                        _ds_lines.AcceptChanges();
                                                                                        DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, (int)db_ga.UpdateModeAndAdap, true, "id",  cls_db01.cn);

                                                                                        long identification_id = 0L;
                                                                                        if (_line_list[0].identification_id != null) long.TryParse(_line_list[0].identification_id.ToString(), out identification_id);

                                                                                        if (identification_id > 0)
                                                                                        {
                                                                                            db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(identification_id, _line_list[0].batch_number, cls_db01.cn);
                                                                                        }
                                                                                    }

                                                                                    // Handler restored before the stock quantities are
                                                                                    // adjusted.
                                                                                    gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);

                                                                                    #region Opdatere varebeholdning
                                                                                    // The picked record is located again in the lookup
                                                                                    // table so that its quantities can be moved.
                                                                                    int row_update = -1;
                                                                                    // The filter matches the picked id against the id
                                                                                    // column of the batches offered to the user.
                                                                                    DataRow[] result_update = dt_inven_batch_no.Select("id='" + get_inven_serie_no_id + "'");

                                                                                    // If the picked id is not in the lookup table, no
                                                                                    // quantity is moved.
                                                                                    if (result_update.Count() > 0)
                                                                                    {
                                                                                        // The row index is what DoUpdate_WOC needs to write
                                                                                        // the single row.
                                                                                        row_update = dt_inven_batch_no.Rows.IndexOf(result_update[0]);
                                                                                        if (row_update >= 0)
                                                                                        {
                                                                                            // Null or unparsable quantity fields count as zero.
                                                                                            decimal rest_quantity = 0.00M;
                                                                                            decimal fak_quantity = 0.00M;

                                                                                            if (dt_inven_batch_no.Rows[row_update]["rest_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_batch_no.Rows[row_update]["rest_quantity"].ToString(), out rest_quantity);
                                                                                            if (dt_inven_batch_no.Rows[row_update]["sales_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_batch_no.Rows[row_update]["sales_quantity"].ToString(), out fak_quantity);

                                                                                            // Worked numbers: with 10 remaining, 0 sold and
                                                                                            // Antal 3, the batch becomes 7 remaining and 3 sold.
                                                                                            // This is the reverse of the cleanup's quantity
                                                                                            // return.
                                                                                            dt_inven_batch_no.Rows[row_update]["rest_quantity"] = (decimal)(rest_quantity - (decimal)_line_list[0].Antal);
                                                                                            dt_inven_batch_no.Rows[row_update]["sales_quantity"] = (decimal)(fak_quantity + (decimal)_line_list[0].Antal);
                                                                                            // The in-memory edit is accepted before the indexed
                                                                                            // database write.
                                                                                            dt_inven_batch_no.AcceptChanges();
                                                                                            // Saves the adjusted batch row by its id; the result
                                                                                            // overwrites the insert count variable and is not
                                                                                            // checked.
                                                                                            result_do_insert = DbFunctionsAll.DoUpdate_WOC(dt_inven_batch_no, row_update, (int)db_ga.UpdateModeAndAdap, true, "id", cls_db01.cn);
                                                                                        }
                                                                                    }
                                                                                    #endregion
                                                                                }
                                                                            }
                                                                            else frm_post_batch_no_find.Dispose();
                                                                        }
                                                                        else if (dlgResult_post_batch_no_find != DialogResult.OK) frm_post_batch_no_find.Dispose();
                                                                    }
                                                                    #endregion
                                                                    #endregion
                                                                }
                                                                #endregion
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }
                        else MessageBoxLandaroUtil.Show("Batch", "Denne linje/vare skal ikke have angivet batch", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
        #endregion
        #region show_serie_Click
        /// <summary>
        /// Handler for the serial menu item. It opens a connection and reads temporary serial rows,
        /// but changes nothing whatever the result.
        /// </summary>
        private void show_serie_Click(object sender, EventArgs e)
        {
            // The line id is fixed at 0 and is not taken from _line_list.
            int fak_line_id = 0;

            using (db_conn cls_db = new db_conn(this.Name))
            {
                // Queries the temporary serial links for line id 0.
                DataTable dt_fak_line_batch_tmp = db_batch_serie_func.get_SalesLine_serie_TMP(fak_line_id, cls_db.da);

                // The body for a non-empty result is empty, so both outcomes end the handler the
                // same way.
                if (dt_fak_line_batch_tmp.Rows.Count > 0)
                {

                }
            }
        } 
        #endregion
    }
}
