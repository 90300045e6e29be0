/*
 * Moves serial- and batch-numbered inventory from a purchase order to the work order that consumes
 * it. The work order's temporary lines and the purchase order's serial- or batch-carrying lines
 * are each loaded into memory first, and their contexts are closed. Then, for each purchase line,
 * the matching unsold inventory rows are read in a fresh inventory context. Each row that pairs
 * with a work-order line gets a new row with line module 5, bound to that line and taking one
 * unit, while the source rows give up that unit. A final data-layer call runs after the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System.Data.Entity.Validation;

namespace Landaro.Shared_forms
{
    public partial class BookPurchaseOrder
    {
        public static void MoveBatchSerieNoLocation(int WorkOrderId, int New_hvd_id)
        {
            // Each serial or batch row moves exactly one unit, so every quantity shift below adds
            // or subtracts this step.
            int plus_min_1 = 1;
            List<OPGLIN_TMP> Wo_Sserial_no_s = new List<OPGLIN_TMP>();

            using (LandaroStdDirectoriesEntities _Db_con = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                OPGHVD_TMP Wo_Header = _Db_con.OPGHVD_TMP.Where(w => w.BilagsNr == WorkOrderId).FirstOrDefault();

                // The lines are materialised before the context is disposed, because the matching
                // further down runs as in-memory LINQ with a statement-bodied lambda.
                Wo_Sserial_no_s = _Db_con.OPGLIN_TMP.Where(w => w.wo_head_id == Wo_Header.Id).ToList();

            }

            // With no work-order lines there is nothing to pair against, so the method returns
            // here and the final in-stock-date call is skipped as well.
            if (Wo_Sserial_no_s.Count == 0)
                return;

            List<PurchLine> Pur_order_lines = new List<PurchLine>();

            using (LandaroPurchaseOrdersEntities _Db_con = new LandaroPurchaseOrdersEntities
                            (EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
            {
                // Only lines of the target purchase order that carry a serial number, a batch
                // number or both are taken.
                Pur_order_lines =
                    (from n in _Db_con.PurchLine
                     where n.Hvd_id == New_hvd_id && (!string.IsNullOrEmpty(n.serial_number) || !string.IsNullOrEmpty(n.batch_number))
                     select n).ToList();
            }

            // Any exception thrown inside this block is discarded by the empty catch, and the
            // purchase lines not yet reached are left unprocessed. Rows saved before the exception
            // stay saved.
            try
            {
                foreach (PurchLine Po_line in Pur_order_lines)
                {
                    // The key has the form document number, pipe, line id. It is replaced by the
                    // work-order line's own key before it is ever stored.
                    string temp_inven_serie_no_debitor_or_creditor_no = Po_line.BilagsNr.ToString() + "|" + Po_line.Id.ToString();

                    string item_no = Po_line.VareNr; int sales_id = Po_line.Hvd_id;

                    List<short> end = new List<short>();
                    end.Add(Convert.ToInt16(1));
                    // Serial numbers are stored pipe-separated, so "A1|A2" gives ["A1","A2"] for
                    // the IN test below. A batch-only line has an empty serial string, which
                    // splits to [""]. That matches the batch-level row whose serie_number is "".
                    List<String> SerialNoList = Po_line.serial_number.Split('|').ToList();
                    using (LandaroInventoryEntities inventory_db =
                        new LandaroInventoryEntities
                        (EF_Tools.ChangeConnStr("LandaroInventoryEntities", "MoveBatchSerieNoLocation")))
                    {

                        // Selects source rows of this purchase that are still in module 1 with no
                        // debitor and no sales id. They must also have this item, this batch and
                        // one of the listed serials.
                        var Batch_no_serial_serie_nos_to_update =
                          (from n in inventory_db.inven_serie_no
                           where (n.Company == GlobalVar.ActiveId && n.item_no == item_no &&
                               n.debitor_no == "" && n.purch_id == New_hvd_id && n.sales_id == 0 &&
                               n.line_module == 1 && n.batch_no == Po_line.batch_number && SerialNoList.Contains(n.serie_number))
                           select n).ToList();


                        foreach (inven_serie_no batch_serie_no in Batch_no_serial_serie_nos_to_update)
                        {
                            if (batch_serie_no == null)
                                continue;

                            // A work-order line matches only on the whole serial string, the
                            // batch, a note of "B:" plus the purchase document number, and an
                            // equal quantity. The first such line wins.
                            OPGLIN_TMP Current_Wo_Serial = Wo_Sserial_no_s.Where(s =>
                           {
                    if (s.serial_number == Po_line.serial_number && s.batch_number == Po_line.batch_number)
                    {
                               if (s.note == "B:" + Po_line.BilagsNr.ToString()
                                          && s.Antal == Po_line.Antal)
                                        {
                                                return true;
                                            }
                                        }
                                        return false; })
                                .FirstOrDefault();

                                            if (Current_Wo_Serial != null)
                                                {
                                                temp_inven_serie_no_debitor_or_creditor_no =
                                                    Current_Wo_Serial.BilagsNr.ToString()
                                                    + "|" + Current_Wo_Serial.Id.ToString();
                                                // The new row's sales_id points at the work-order
                                                // header, not at the purchase order.
                                                int work_order_id_for_inventory_serie = Current_Wo_Serial.wo_head_id;

                                                    // The copy keeps the purchase data and the source
                                                    // row's id, and changes only the booking fields. It
                                                    // goes to module 5, moves one unit from rest to
                                                    // sales, links back through invoice_id to the source
                                                    // row, and is keyed to the work-order line by
                                                    // debitor_no.
                                                    inven_serie_no newLine = new inven_serie_no()
                                                    {
                                                        id = batch_serie_no.id,
                                                        Company = batch_serie_no.Company,
                                                        line_module = Convert.ToInt16(5),
                                                        line_type = batch_serie_no.line_type,

                                                        item_no = batch_serie_no.item_no,
                                                        batch_no = batch_serie_no.batch_no,
                                                        serie_number = batch_serie_no.serie_number,

                                                        purch_no = batch_serie_no.purch_no,
                                                        purch_id = batch_serie_no.purch_id,
                                                        purch_date = batch_serie_no.purch_date,
                                                        creditor_no = batch_serie_no.creditor_no,
                                                        purch_quantity = batch_serie_no.purch_quantity,
                                                        rest_quantity = batch_serie_no.rest_quantity - plus_min_1,

                                                        invoice_no = batch_serie_no.invoice_no,
                                                        invoice_id = batch_serie_no.id,
                                                        invoice_date = batch_serie_no.invoice_date,
                                                        debitor_no = temp_inven_serie_no_debitor_or_creditor_no,
                                                        sales_id = work_order_id_for_inventory_serie,
                                                        sales_quantity = batch_serie_no.sales_quantity + plus_min_1,

                                                        trans_akt = batch_serie_no.trans_akt,

                                                        mps_no = batch_serie_no.mps_no,
                                                        mps_id = batch_serie_no.mps_id,
                                                        mps_date = batch_serie_no.mps_date,
                                                        mps_quantity = batch_serie_no.mps_quantity,

                                                        c_date = DateTime.Now,
                                                        c_by = GlobalVar._CurrentUserId,
                                                        m_date = DateTime.Now,
                                                        m_by = GlobalVar._CurrentUserId,
                                                        in_stock_date = batch_serie_no.in_stock_date
                                                    };

                                                    // Only a line with both a serial and a batch also
                                                    // books against the batch-level summary row.
                                                    if (!string.IsNullOrEmpty(Po_line.serial_number)
                                                        && !string.IsNullOrEmpty(Po_line.batch_number))
                                                    {
                                                        // The batch-level row of the same purchase is the
                                                        // module 1 row for this item and batch with an empty
                                                        // serie_number.
                                                        inven_serie_no _batch_no =
                                                            (from n in inventory_db.inven_serie_no
                                                             where n.Company == batch_serie_no.Company && n.line_module == 1
                                                             && n.item_no == batch_serie_no.item_no && n.batch_no == batch_serie_no.batch_no
                                                             && n.serie_number == "" && n.purch_no == batch_serie_no.purch_no
                                                             select n).FirstOrDefault();

                                    // Stays 0 when no batch-level row exists, and then becomes the
                                    // summary row's invoice_id.
                                    int serial_serie_no_invoice_id = 0;
                                    if (_batch_no != null)
                                    {
                                        // The unit is taken from the batch total as well as from
                                        // the serial row further down.
                                        _batch_no.rest_quantity = _batch_no.rest_quantity - plus_min_1;
                                        _batch_no.sales_quantity = _batch_no.sales_quantity + plus_min_1;
                                        _batch_no.m_date = DateTime.Now;
                                        _batch_no.m_by = GlobalVar._CurrentUserId;
                                        serial_serie_no_invoice_id = _batch_no.id;
                                    }

                                    // Looks for a module-5 batch summary that an earlier serial
                                    // already created for the same work-order line key.
                                    inven_serie_no serial_serie_no =
                                            (from n in inventory_db.inven_serie_no
                                             where n.Company == newLine.Company && n.line_module == newLine.line_module
                                             && n.item_no == newLine.item_no && n.batch_no == newLine.batch_no
                                             && n.serie_number == "" && n.purch_no == newLine.purch_no
                                             && n.debitor_no == newLine.debitor_no
                                             select n).FirstOrDefault();

                                    // This is the first serial of this batch for this work-order
                                    // line, so a summary row and a serial row are both added.
                                    if (serial_serie_no == null)
                                    {

                                        // When a batch row exists, its updated totals are taken.
                                        // For example, rest 10 and sales 2 become 9 and 3, and the
                                        // summary then holds 9 and 3.
                                        newLine.rest_quantity = _batch_no != null ? _batch_no.rest_quantity : newLine.rest_quantity;
                                        newLine.sales_quantity = _batch_no != null ? _batch_no.sales_quantity : newLine.sales_quantity;

                                        newLine.serie_number = "";
                                        newLine.invoice_id = serial_serie_no_invoice_id;

                                        inventory_db.inven_serie_no.Add(newLine);

                                        // The EF current values produce a detached copy of newLine
                                        // with all fields filled. The copy then becomes the
                                        // serial-level row, still carrying the summary's
                                        // quantities.
                                        inven_serie_no batch_serie_no_row =
                                                    (inven_serie_no)inventory_db.Entry(
                                                    newLine).CurrentValues.ToObject();
                                        batch_serie_no_row.serie_number = batch_serie_no.serie_number;
                                        batch_serie_no_row.invoice_id = batch_serie_no.id;
                                        inventory_db.inven_serie_no.Add(batch_serie_no_row);
                                    }
                                    else
                                    {
                                        // A summary already exists, so only the serial-level row
                                        // is added, with its own serial and quantities.
                                        inventory_db.inven_serie_no.Add(newLine);
                                    }

                                }
                                else
                                {
                                    // A line with only a serial or only a batch gets a single new
                                    // row.
                                    inventory_db.inven_serie_no.Add(newLine);
                                }
                                                    // The source module 1 row gives up the unit that the
                                                    // new row took.
                                                    batch_serie_no.rest_quantity
                                    = batch_serie_no.rest_quantity - plus_min_1;
                                batch_serie_no.sales_quantity
                                    = batch_serie_no.sales_quantity + plus_min_1;
                                batch_serie_no.m_date = DateTime.Now;
                                batch_serie_no.m_by = GlobalVar._CurrentUserId;
                            }
                            else
                            {
                                // With no matching work-order line, the source row's sales
                                // quantity is reset to 0 and its rest quantity is left as it is.
                                batch_serie_no.sales_quantity = 0;
                                batch_serie_no.m_date = DateTime.Now;
                                batch_serie_no.m_by = GlobalVar._CurrentUserId;
                            }

                            // Saving after each row lets the summary lookup above find, on the
                            // next serial, a summary row added in this pass, since a database
                            // query does not return entities that are only in the Added state.
                            inventory_db.SaveChanges();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Runs after the loop even when an exception was swallowed, using a separate
            // data-layer connection.
            using (Landaro.DAL.db_conn db_con_scope =
                new Landaro.DAL.db_conn("PurchaseBooking"))
            {
                Landaro.DAL.db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(db_con_scope.da,
                    db_con_scope.cn);
            }

        }
    }
}
