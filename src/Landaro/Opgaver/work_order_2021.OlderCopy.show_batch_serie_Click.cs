/*
 * Lets the user set batch and serial numbers on the current work order line, and keeps its stock
 * records and inventory transactions in step with that choice. In the first branch a picker dialog
 * returns lists of chosen and removed records. These are applied in one tracked transaction
 * governed by a single status flag, and the line is saved and its numbers copied to transactions
 * found by identification_id only while that flag stays true. The other branch uses tmp tables: an
 * existing link can be cleared, which deletes or restores each linked stock record; otherwise one
 * batch is created or picked and linked. Both branches read the shared current line and header and
 * detach the grid's AfterCellUpdate handler around saves.
 */
using Landaro.Checkups;
using Landaro.DAL;
using Landaro.DAL.Model;
using Landaro.Functions;
using Landaro.Functions.CRM;
using Landaro.Functions.JSON;
using Landaro.Functions.ws_mfn;
using Landaro.Functions.Xml;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.MultiLanguage;
using Landaro.Opgaver.WorkOrder.Serialization;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Salg.Crm;
using Landaro.Shared_forms;
using Landaro.Salg.Functions;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.Enities.salg_class;
using Landaro.Utilities.LogisticPartner;
using Landaro.Utilities.Participant;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using ToolLib;



namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {      

        #region events UltraDropDown & UltraComboEditor
        /// <summary>
        /// Click handler for the batch/serial menu item on the current work order line. All real
        /// work sits under GlobalVar.BatchSerie_new_way; when that flag is false nothing happens,
        /// so the "old way" branch further down is only reached if the flag changes between the two
        /// checks.
        /// </summary>
        private void show_batch_serie_Click(object sender, EventArgs e)
        {
            #region
            // Each check below that fails ends the handler, either silently or with a message box,
            // before any line, tmp row or stock record is touched. The work that follows reads
            // CurrentWo_TmpLine, CurrentWo_TmpHeader and the form's _item_batch_no_code and
            // _item_serie_no_code, so these must describe the selected line before this menu item
            // is used.
            if (GlobalVar.BatchSerie_new_way)
            {
                // Same flag tested again; the else branch below holds the older flow that works
                // through the SalesLine batch/serie TMP tables.
                if (GlobalVar.BatchSerie_new_way)
                {
                    // item_no carries the line's batch number throughout this branch, not an item
                    // number, and serie_no carries its serial string. Both are first filled from
                    // the line and handed to the picker as the current values. They are then
                    // emptied and rebuilt from the picker's result before they are written back to
                    // the line.
                    string item_no = "";
                    string serie_no = "";
                    string org_batch_no = "";
                    string org_serie_no = "";

                    // Without the batch/serial module licence only the licence notice is shown and
                    // no stock record is touched.
                    if (LicenseUtils.ModBatchSerie)
                    {
                        // The line needs a database Id because the picker form, the tmp-table key
                        // and the stock records all refer to it. A null line, or one with Id 0
                        // that is not yet saved, is silently ignored.
                        if ((object)CurrentWo_TmpLine != null && CurrentWo_TmpLine.Id > 0)
                        {
                            // The four strings are set to empty again once the line has passed the
                            // Id check, so each later test against an empty value starts from a
                            // known state.
                            item_no = "";
                            serie_no = "";
                            org_batch_no = "";
                            org_serie_no = "";

                            // vare skal ikke kunne have angivet batch, hvis de ikke har angivet vare
                            if (CurrentWo_TmpLine.VareNr != "")
                            {
                                // The warehouse code is read here but not used further on this
                                // path. The Value cast throws if LagerKode is null.
                                int _actual_lineid = CurrentWo_TmpLine.Id;
                                Lagerkoder _actual_warehouse = (Lagerkoder)0;
                                _actual_warehouse = (Lagerkoder)((int?)CurrentWo_TmpLine.LagerKode).Value;

                                // tjek om line har angivet batch og/eller serie nr osv, hvis ikke ryd op i dem                                    
                                if (module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.work_order_line, _item_batch_no_code, _item_serie_no_code) == true)
                                {
                                    // denne linje skal bruge batch eller serie nr i mindst serie datatypen

                                    item_no = CurrentWo_TmpLine.batch_number;
                                    // The current values are kept as org_* so that later steps can
                                    // tell whether the line already carried numbers before the
                                    // dialog ran.
                                    serie_no = CurrentWo_TmpLine.serial_number;
                                    // Both org_* values come straight from the line. A line that
                                    // carried either number before the dialog therefore gets its
                                    // tmp records deleted after an OK, even when the dialog hands
                                    // back exactly the same numbers.
                                    org_batch_no = item_no;
                                    org_serie_no = serie_no;

                                    // hvis antallet/mængden ikke er 0,- skal vi vise
                                    decimal _antal = 0.00m;
                                    // Antal is parsed into a decimal here; a zero quantity is
                                    // refused below, because there is no amount to spread over
                                    // batches or serials.
                                    decimal.TryParse(CurrentWo_TmpLine.Antal.ToString(), out _antal);
                                    // TryParse works on the text form of Antal and leaves _antal
                                    // at 0 when that text does not parse, so such a line also ends
                                    // in the refusal message. A negative quantity passes this test
                                    // and opens the picker. Later, only a quantity whose integer
                                    // part is below 0 skips the stock writes, so -0.5, which
                                    // truncates to 0, still takes the write path.
                                    if (_antal != 0.00m)
                                    {
                                        // The picker is given the line's current batch and serial
                                        // numbers plus the item's batch/serial codes. It returns
                                        // separate lists for chosen, removed, extra ("more") and
                                        // extra-removed batches, and for chosen and removed
                                        // serials.
                                        var frm = new batch_serie_no_choose_form(MainModuls.work_order, CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine.Betegnelse, _antal, CurrentWo_TmpHeader.Id, _actual_lineid, CurrentWo_TmpHeader.BilagsNr, item_no, serie_no, this._item_batch_no_code, this._item_serie_no_code);
                                        // ShowDialog blocks until the picker closes. Any result
                                        // other than OK skips the rebuild of the numbers, the tmp
                                        // delete, every stock write and the line save, so the line
                                        // keeps the batch and serial numbers it had.
                                        var drt = frm.ShowDialog();
                                        if (drt == DialogResult.OK)
                                        {
                                            // The line values are rebuilt only from what the
                                            // dialog returns. If more than one batch is chosen,
                                            // the line keeps no single batch number and
                                            // batch_number ends up empty.
                                            item_no = "";
                                            serie_no = "";
                                            // Exactly one chosen batch gives its number; for
                                            // example, a single entry "B7" gives item_no "B7". An
                                            // empty list, or two or more entries, leaves item_no
                                            // empty, so a line whose batches were all removed also
                                            // ends with an empty batch_number.
                                            if (frm.list_batch_no_choosed_to_line.Count() == 1)
                                                item_no = frm.list_batch_no_choosed_to_line[0].batch_no;
                                            // Serials with empty numbers are skipped. If nothing
                                            // is left after that, serial_number stays empty
                                            // instead of being set to a joined empty list.
                                            if (frm.list_serie_no_choosed_to_line.Count() > 0)
                                            {
                                                // The list collects only non-empty serial numbers,
                                                // in the order the dialog returned them. The joined
                                                // text comes from
                                                // module_functions.serie_no_list_to_string, so its
                                                // separator and layout are decided there, and any
                                                // code that splits serial_number again has to match
                                                // that method.
                                                List<string> list_inven_serie_no = new List<string>();
                                                foreach (var _temp_serie in frm.list_serie_no_choosed_to_line)
                                                {
                                                    // An entry with an empty serie_number is only left
                                                    // out of the line's serial string. It stays in
                                                    // list_serie_no_choosed_to_line and is still copied
                                                    // and released by the serial writes below.
                                                    if (_temp_serie.serie_number != "")
                                                        list_inven_serie_no.Add(_temp_serie.serie_number);
                                                }

                                                if (list_inven_serie_no.Count() > 0)
                                                    serie_no = module_functions.serie_no_list_to_string(list_inven_serie_no);
                                            }

                                            // These assignments only change the tracked entity;
                                            // nothing reaches the database until SaveChanges
                                            // further down.
                                            CurrentWo_TmpLine.batch_number = item_no;
                                            CurrentWo_TmpLine.serial_number = serie_no;
                                            
                                            // A summary of the list sizes is shown on the two
                                            // named development machines or when MasterStatus is
                                            // set. It is purely informational and does not affect
                                            // what gets saved.
                                            if (Environment.MachineName.ToLower() == "desktop-dev01" || Environment.MachineName.ToLower() == "DESKTOP-DEV02".ToLower() || GlobalVar.MasterInfo.MasterStatus)
                                            {                                                    
                                                string mess = "Gemme!";
                                                // The counts come from the same six lists that drive
                                                // the writes below, so the box shows how many
                                                // records each step is about to process. Only the
                                                // chosen-batch and chosen-serial lists also shaped
                                                // the line's numbers above.
                                                string mess_box = $"Batch...............: {frm.list_batch_no_choosed_to_line.Count()}"
                                                                + $"\nBatch remove........: {frm.list_batch_no_choosed_to_line_removed.Count()}"
                                                                + $"\n\nBatch_more..........: {frm.list_batch_no_choosed_to_line_more.Count()}"
                                                                + $"\nBatch_more remove...: {frm.list_batch_no_choosed_to_line_more_removed.Count()}"

                                                                + $"\n\nSerie...............: {frm.list_serie_no_choosed_to_line.Count()}"
                                                                + $"\nSerie remove........: {frm.list_serie_no_choosed_to_line_removed.Count()}"
                                                                ;
                                                MessageBoxLandaroUtil.Show(mess, mess_box, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            // If the line already had a batch or serial number,
                                            // its temporary reservations are deleted first. They
                                            // are keyed "BilagsNr|lineId" together with the header
                                            // Id, for example "1042|77" with header 15. The
                                            // returned table is not used.
                                            if(org_batch_no != "" || org_serie_no != "")
                                            {
                                                // This delete runs on its own connection and before
                                                // StartTrackingOpen is called, so it is a separate
                                                // step from the tracked writes and from their commit
                                                // or rollback. It runs even when the quantity is
                                                // negative and the stock writes are skipped.
                                                using (var conn = new db_conn(this.Name))
                                                {                                                        
                                                    string item = CurrentWo_TmpHeader.BilagsNr + "|" + _actual_lineid;
                                                    int hd = CurrentWo_TmpHeader.Id;
                                                    DataTable dt_temp = new DataTable();
                                                    dt_temp = db_batch_serie_func.delete_inven_serie_no_tmp(item, hd, conn.da);
                                                }
                                            }

                                            // From here on, status_ok_to_continue controls the
                                            // whole batch of writes. The first failure stops every
                                            // later step, and the end of the block then rolls back
                                            // instead of committing.
                                            bool status_ok_to_continue = true;
                                            // Writes happen only when the integer part of Antal is
                                            // zero or more. A negative quantity skips the
                                            // transaction and leaves status true, so the line is
                                            // still saved below.
                                            if ((int)CurrentWo_TmpLine.Antal >= 0)
                                            {
                                                // The try covers only the stock writes and their
                                                // commit or rollback. The in_stock_date update and
                                                // the line save lie outside it, so an exception from
                                                // any write is turned into a false status here
                                                // instead of reaching the caller of this click
                                                // handler.
                                                try
                                                {
                                                    // Every *_TA call below runs inside the tracking
                                                    // transaction opened here. It must be committed or
                                                    // rolled back on every path, including the catch.
                                                    SqlTracking.StartTrackingOpen();

                                                    // slet først aktuel batch no. registreringer på gammel linje antal                                            
                                                    if (status_ok_to_continue == true)
                                                    {
                                                        // Removed batches are written back with the dates
                                                        // cleared before any new records are created. This
                                                        // order releases the old reservations first.
                                                        if (frm.list_batch_no_choosed_to_line_removed.Count() > 0)
                                                        {
                                                            // The loop bound is read again on each pass, and the
                                                            // loop breaks at the first failed write. Entries
                                                            // after the failure are not written, and those
                                                            // written before it are left to the rollback at the
                                                            // end of the try.
                                                            for (int i1 = 0; i1 < frm.list_batch_no_choosed_to_line_removed.Count(); i1++)
                                                            {
                                                                // purch_date and invoice_date are set to null on the
                                                                // record from the form before it is written, so
                                                                // those dates are cleared in the database.
                                                                var batch_serie_change = frm.list_batch_no_choosed_to_line_removed[i1];
                                                                batch_serie_change.purch_date = null;
                                                                batch_serie_change.invoice_date = null;
                                                                if (status_ok_to_continue == true)
                                                                {
                                                                    // update_inven_serie_no_TA reports its outcome as a
                                                                    // bool. False is the only failure signal checked in
                                                                    // this block. It clears status_ok_to_continue, which
                                                                    // every later block tests before it does anything.
                                                                    if(!db_batch_serie_func.update_inven_serie_no_TA(batch_serie_change))
                                                                    {
                                                                        status_ok_to_continue = false;
                                                                        break;
                                                                    }                                                                
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Each of the six list blocks opens with the same
                                                    // status test. After one failure the remaining
                                                    // blocks are skipped in turn, and control reaches
                                                    // the rollback without any further write being
                                                    // attempted.
                                                    if (status_ok_to_continue == true)
                                                    {
                                                        // Removed extra batches are handled the same way as
                                                        // removed batches: dates cleared, then written back.
                                                        if (frm.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                                                        {
                                                            for (int i1 = 0; i1 < frm.list_batch_no_choosed_to_line_more_removed.Count(); i1++)
                                                            {
                                                                // The entry is taken by index from the dialog's
                                                                // list. The dates are therefore cleared on the same
                                                                // object that is then written back, and the list
                                                                // itself keeps the cleared values.
                                                                var batch_serie_change = frm.list_batch_no_choosed_to_line_more_removed[i1];
                                                                batch_serie_change.purch_date = null;
                                                                batch_serie_change.invoice_date = null;
                                                                if (status_ok_to_continue == true)
                                                                {
                                                                    if (!db_batch_serie_func.update_inven_serie_no_TA(batch_serie_change))
                                                                    {
                                                                        status_ok_to_continue = false;
                                                                        break;
                                                                    }                                                                    
                                                                }
                                                            }
                                                        }
                                                    }

                                                    if (status_ok_to_continue == true)
                                                    {
                                                        // An empty chosen-batch list skips this block
                                                        // entirely, so no copies are made and no sources are
                                                        // released. The extra-batch and serial blocks below
                                                        // still run while the status is true.
                                                        if (frm.list_batch_no_choosed_to_line.Count() > 0)
                                                        {
                                                            // Each chosen batch becomes a new stock row with id
                                                            // 0 and line_module 5. invoice_id points back to the
                                                            // source record's id, which links the copy to where
                                                            // it came from.
                                                            for (int i1 = 0; i1 < frm.list_batch_no_choosed_to_line.Count(); i1++)
                                                            {
                                                                // This flag is reset for every chosen batch. It
                                                                // becomes true only when the source record is
                                                                // already in line_module 6. It then skips the
                                                                // release step at the end of this pass for that
                                                                // record, whose copy is also created in module 6.
                                                                bool is_inven_transfer_linemodule_5_to_6_no_new_row = false;
                                                                var batch_serie_change = frm.list_batch_no_choosed_to_line[i1];
                                                                // The source's dates are cleared before anything is
                                                                // copied, so the copy inherits null dates. A source
                                                                // in line_module 6 is not written back on this path,
                                                                // so for that source the cleared dates reach the
                                                                // database only through its copy.
                                                                batch_serie_change.purch_date = null;
                                                                batch_serie_change.invoice_date = null;

                                                                // Every field apart from id, invoice_id and
                                                                // line_module is copied straight from the source.
                                                                // The new row therefore starts with the source's
                                                                // quantities, batch and serial numbers, Company,
                                                                // sales_id and debitor_no, and only the source is
                                                                // changed afterwards.
                                                                inven_serie_no temp_inven_serie_no = new inven_serie_no();
                                                                temp_inven_serie_no.batch_no = batch_serie_change.batch_no;
                                                                temp_inven_serie_no.Company = batch_serie_change.Company;
                                                                temp_inven_serie_no.creditor_no = batch_serie_change.creditor_no;
                                                                temp_inven_serie_no.debitor_no = batch_serie_change.debitor_no;
                                                                temp_inven_serie_no.id = 0;
                                                                temp_inven_serie_no.invoice_date = batch_serie_change.invoice_date;
                                                                temp_inven_serie_no.invoice_id = batch_serie_change.id;
                                                                temp_inven_serie_no.invoice_no = batch_serie_change.invoice_no;
                                                                temp_inven_serie_no.item_no = batch_serie_change.item_no;
                                                                temp_inven_serie_no.line_module = 5;
                                                                // A source already in line_module 6 keeps module 6.
                                                                // It is marked so that, after its copy is created,
                                                                // the source keeps its sales_id and debitor_no.
                                                                if(batch_serie_change.line_module == 6)
                                                                {
                                                                    temp_inven_serie_no.line_module = 6;
                                                                    is_inven_transfer_linemodule_5_to_6_no_new_row = true;
                                                                }                                                                        
                                                                else    
                                                                    temp_inven_serie_no.line_module = 5;                                                                    
                                                                temp_inven_serie_no.line_type = batch_serie_change.line_type;
                                                                temp_inven_serie_no.mps_date = batch_serie_change.mps_date;
                                                                temp_inven_serie_no.mps_id = batch_serie_change.mps_id;
                                                                temp_inven_serie_no.mps_no = batch_serie_change.mps_no;
                                                                temp_inven_serie_no.mps_quantity = batch_serie_change.mps_quantity;
                                                                // This copies the null set on the source above, so
                                                                // the new row never carries a purchase date.
                                                                temp_inven_serie_no.purch_date = batch_serie_change.purch_date;
                                                                temp_inven_serie_no.purch_id = batch_serie_change.purch_id;
                                                                temp_inven_serie_no.purch_no = batch_serie_change.purch_no;
                                                                temp_inven_serie_no.purch_quantity = batch_serie_change.purch_quantity;
                                                                temp_inven_serie_no.rest_quantity = batch_serie_change.rest_quantity;
                                                                // sales_id and debitor_no are copied before the
                                                                // release step below zeroes them on the source, so
                                                                // the copy keeps the link to the sale while the
                                                                // source loses it. If the two steps were swapped,
                                                                // both rows would be left without the link.
                                                                temp_inven_serie_no.sales_id = batch_serie_change.sales_id;
                                                                temp_inven_serie_no.sales_quantity = batch_serie_change.sales_quantity;
                                                                temp_inven_serie_no.serie_number = batch_serie_change.serie_number;
                                                                temp_inven_serie_no.trans_akt = batch_serie_change.trans_akt;

                                                                // The copy is created first and the source is
                                                                // released second. If the release fails, the whole
                                                                // transaction rolls back, and so does the copy.
                                                                if(!db_batch_serie_func.create_inven_serie_no_TA(temp_inven_serie_no))
                                                                {
                                                                    // A failed create stops this loop at once, so the
                                                                    // source of that entry is neither released nor
                                                                    // written back. The false status then sends the
                                                                    // remaining blocks straight to the rollback.
                                                                    status_ok_to_continue = false;
                                                                    break;
                                                                }                                                                
                                                                // Release happens only after a successful create and
                                                                // only for a source outside line_module 6. For a
                                                                // module 6 source nothing is written back, so its
                                                                // stored sale link and dates stay as they were and
                                                                // only the in-memory object carries the cleared
                                                                // dates.
                                                                if(status_ok_to_continue == true && is_inven_transfer_linemodule_5_to_6_no_new_row == false)
                                                                {                                                                
                                                                    // The source record's link to the sale (sales_id and
                                                                    // debitor) is cleared so it is no longer tied to the
                                                                    // customer. Module 6 sources skip this step.
                                                                    batch_serie_change.sales_id = 0;
                                                                    batch_serie_change.debitor_no = "";
                                                                    // One update carries the cleared dates together with
                                                                    // the zeroed sales_id and the empty debitor_no.
                                                                    // Releasing a source is therefore a single write,
                                                                    // which either succeeds or stops the run.
                                                                    if(!db_batch_serie_func.update_inven_serie_no_TA(batch_serie_change))
                                                                    {
                                                                        status_ok_to_continue = false;
                                                                        break;
                                                                    }                                                                    
                                                                }
                                                            }
                                                        }
                                                    }

                                                    if (status_ok_to_continue == true)
                                                    {
                                                        // An empty extra-batch list skips this block, and
                                                        // the unchanged status still lets the serial blocks
                                                        // below run.
                                                        if (frm.list_batch_no_choosed_to_line_more.Count() > 0)
                                                        {
                                                            // Extra batches are always copied with line_module
                                                            // 5; unlike the other lists there is no module 6
                                                            // check, so their source is always released.
                                                            for (int i1 = 0; i1 < frm.list_batch_no_choosed_to_line_more.Count(); i1++)
                                                            {
                                                                // The dates are cleared by index on the list entry
                                                                // itself. The same object therefore carries null
                                                                // dates into the copy just below and into the
                                                                // release write at the end of this pass.
                                                                frm.list_batch_no_choosed_to_line_more[i1].purch_date = null;
                                                                frm.list_batch_no_choosed_to_line_more[i1].invoice_date = null;

                                                                inven_serie_no temp_inven_serie_no = new inven_serie_no();                                                            
                                                                temp_inven_serie_no.batch_no = frm.list_batch_no_choosed_to_line_more[i1].batch_no;
                                                                temp_inven_serie_no.Company = frm.list_batch_no_choosed_to_line_more[i1].Company;
                                                                temp_inven_serie_no.creditor_no = frm.list_batch_no_choosed_to_line_more[i1].creditor_no;
                                                                temp_inven_serie_no.debitor_no = frm.list_batch_no_choosed_to_line_more[i1].debitor_no;
                                                                temp_inven_serie_no.id = 0;
                                                                temp_inven_serie_no.invoice_date = frm.list_batch_no_choosed_to_line_more[i1].invoice_date;
                                                                // invoice_id again holds the source record's id, the
                                                                // same back-link rule as for chosen batches, so each
                                                                // extra copy can be traced to the record it came
                                                                // from.
                                                                temp_inven_serie_no.invoice_id = frm.list_batch_no_choosed_to_line_more[i1].id;
                                                                temp_inven_serie_no.invoice_no = frm.list_batch_no_choosed_to_line_more[i1].invoice_no;
                                                                temp_inven_serie_no.item_no = frm.list_batch_no_choosed_to_line_more[i1].item_no;
                                                                temp_inven_serie_no.line_module = 5;
                                                                temp_inven_serie_no.line_type = frm.list_batch_no_choosed_to_line_more[i1].line_type;
                                                                temp_inven_serie_no.mps_date = frm.list_batch_no_choosed_to_line_more[i1].mps_date;
                                                                temp_inven_serie_no.mps_id = frm.list_batch_no_choosed_to_line_more[i1].mps_id;
                                                                temp_inven_serie_no.mps_no = frm.list_batch_no_choosed_to_line_more[i1].mps_no;
                                                                temp_inven_serie_no.mps_quantity = frm.list_batch_no_choosed_to_line_more[i1].mps_quantity;
                                                                temp_inven_serie_no.purch_date = frm.list_batch_no_choosed_to_line_more[i1].purch_date;
                                                                temp_inven_serie_no.purch_id = frm.list_batch_no_choosed_to_line_more[i1].purch_id;
                                                                temp_inven_serie_no.purch_no = frm.list_batch_no_choosed_to_line_more[i1].purch_no;
                                                                temp_inven_serie_no.purch_quantity = frm.list_batch_no_choosed_to_line_more[i1].purch_quantity;
                                                                temp_inven_serie_no.rest_quantity = frm.list_batch_no_choosed_to_line_more[i1].rest_quantity;
                                                                // As with chosen batches, sales_id and debitor_no
                                                                // are copied here, before the release step further
                                                                // down clears them on the same list entry, so the
                                                                // copy keeps the sale link.
                                                                temp_inven_serie_no.sales_id = frm.list_batch_no_choosed_to_line_more[i1].sales_id;
                                                                temp_inven_serie_no.sales_quantity = frm.list_batch_no_choosed_to_line_more[i1].sales_quantity;
                                                                temp_inven_serie_no.serie_number = frm.list_batch_no_choosed_to_line_more[i1].serie_number;
                                                                temp_inven_serie_no.trans_akt = frm.list_batch_no_choosed_to_line_more[i1].trans_akt;

                                                                // A failed create ends the loop before the source is
                                                                // released, and the false status then sends every
                                                                // later block to the rollback.
                                                                if(!db_batch_serie_func.create_inven_serie_no_TA(temp_inven_serie_no))
                                                                {
                                                                    status_ok_to_continue = false;
                                                                    break;
                                                                }

                                                                if(status_ok_to_continue == true)
                                                                {
                                                                    frm.list_batch_no_choosed_to_line_more[i1].sales_id = 0;
                                                                    frm.list_batch_no_choosed_to_line_more[i1].debitor_no = "";
                                                                    // The release write uses the same list entry that
                                                                    // was copied, so it also stores the cleared
                                                                    // purch_date and invoice_date along with the zeroed
                                                                    // sale link.
                                                                    if(!db_batch_serie_func.update_inven_serie_no_TA(frm.list_batch_no_choosed_to_line_more[i1]))
                                                                    {
                                                                        status_ok_to_continue = false;
                                                                        break;
                                                                    }                                                                    
                                                                }
                                                            }
                                                        }
                                                    }

                                                    if (status_ok_to_continue == true)
                                                    {
                                                        // Removed serials are written back with their dates
                                                        // cleared, before the chosen serials are created.
                                                        // This matches the batch order above.
                                                        if (frm.list_serie_no_choosed_to_line_removed.Count() > 0)
                                                        {
                                                            // This loop has no inner status test and stops only
                                                            // through the break. That has the same effect,
                                                            // because the status changes only right before the
                                                            // break.
                                                            for (int i1 = 0; i1 < frm.list_serie_no_choosed_to_line_removed.Count(); i1++)
                                                            {
                                                                frm.list_serie_no_choosed_to_line_removed[i1].purch_date = null;
                                                                frm.list_serie_no_choosed_to_line_removed[i1].invoice_date = null;

                                                                // Removed serials are written back with only their
                                                                // dates cleared. Their sales_id and debitor_no are
                                                                // sent exactly as the dialog returned them, so this
                                                                // code keeps whatever sale link the dialog put on
                                                                // each entry.
                                                                if(!db_batch_serie_func.update_inven_serie_no_TA(frm.list_serie_no_choosed_to_line_removed[i1]))
                                                                {
                                                                    status_ok_to_continue = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    if (status_ok_to_continue == true)
                                                    {
                                                        // An empty chosen-serial list means no serial copies
                                                        // are made. Together with the rebuild above, this
                                                        // also leaves serial_number empty on the line.
                                                        if (frm.list_serie_no_choosed_to_line.Count() > 0)
                                                        {
                                                            // Chosen serials follow the same copy-then-release
                                                            // rule as chosen batches, including keeping module 6
                                                            // sources linked.
                                                            for (int i1 = 0; i1 < frm.list_serie_no_choosed_to_line.Count(); i1++)
                                                            {
                                                                // This flag is reset for each serial. As with
                                                                // batches, it is set only for a source in
                                                                // line_module 6, whose copy is also created in
                                                                // module 6 and whose release is then skipped.
                                                                bool is_inven_transfer_linemodule_5_to_6_no_new_row = false;
                                                                frm.list_serie_no_choosed_to_line[i1].purch_date = null;
                                                                frm.list_serie_no_choosed_to_line[i1].invoice_date = null;

                                                                inven_serie_no temp_inven_serie_no = new inven_serie_no();
                                                                temp_inven_serie_no.batch_no = frm.list_serie_no_choosed_to_line[i1].batch_no;
                                                                temp_inven_serie_no.Company = frm.list_serie_no_choosed_to_line[i1].Company;
                                                                temp_inven_serie_no.creditor_no = frm.list_serie_no_choosed_to_line[i1].creditor_no;
                                                                temp_inven_serie_no.debitor_no = frm.list_serie_no_choosed_to_line[i1].debitor_no;
                                                                temp_inven_serie_no.id = 0;
                                                                temp_inven_serie_no.invoice_date = frm.list_serie_no_choosed_to_line[i1].invoice_date;
                                                                temp_inven_serie_no.invoice_id = frm.list_serie_no_choosed_to_line[i1].id;
                                                                temp_inven_serie_no.invoice_no = frm.list_serie_no_choosed_to_line[i1].invoice_no;
                                                                temp_inven_serie_no.item_no = frm.list_serie_no_choosed_to_line[i1].item_no;
                                                                if (frm.list_serie_no_choosed_to_line[i1].line_module == 6)
                                                                {
                                                                    temp_inven_serie_no.line_module = 6;
                                                                    is_inven_transfer_linemodule_5_to_6_no_new_row = true;
                                                                }                                                                        
                                                                else
                                                                    temp_inven_serie_no.line_module = 5;
                                                                temp_inven_serie_no.line_type = frm.list_serie_no_choosed_to_line[i1].line_type;
                                                                temp_inven_serie_no.mps_date = frm.list_serie_no_choosed_to_line[i1].mps_date;
                                                                temp_inven_serie_no.mps_id = frm.list_serie_no_choosed_to_line[i1].mps_id;
                                                                temp_inven_serie_no.mps_no = frm.list_serie_no_choosed_to_line[i1].mps_no;
                                                                temp_inven_serie_no.mps_quantity = frm.list_serie_no_choosed_to_line[i1].mps_quantity;
                                                                temp_inven_serie_no.purch_date = frm.list_serie_no_choosed_to_line[i1].purch_date;
                                                                temp_inven_serie_no.purch_id = frm.list_serie_no_choosed_to_line[i1].purch_id;
                                                                temp_inven_serie_no.purch_no = frm.list_serie_no_choosed_to_line[i1].purch_no;
                                                                temp_inven_serie_no.purch_quantity = frm.list_serie_no_choosed_to_line[i1].purch_quantity;
                                                                temp_inven_serie_no.rest_quantity = frm.list_serie_no_choosed_to_line[i1].rest_quantity;
                                                                // sales_id and debitor_no are copied here, before
                                                                // the release step clears them on the source, so the
                                                                // new serial row keeps the sale link and the source
                                                                // no longer has one.
                                                                temp_inven_serie_no.sales_id = frm.list_serie_no_choosed_to_line[i1].sales_id;
                                                                temp_inven_serie_no.sales_quantity = frm.list_serie_no_choosed_to_line[i1].sales_quantity;
                                                                temp_inven_serie_no.serie_number = frm.list_serie_no_choosed_to_line[i1].serie_number;
                                                                temp_inven_serie_no.trans_akt = frm.list_serie_no_choosed_to_line[i1].trans_akt;                                                            

                                                                // A failed create ends the loop. Serials created in
                                                                // earlier passes of this loop, and the writes of all
                                                                // earlier blocks, are left to the rollback at the
                                                                // end of the try.
                                                                if(!db_batch_serie_func.create_inven_serie_no_TA(temp_inven_serie_no))
                                                                {
                                                                    status_ok_to_continue = false;
                                                                    break;
                                                                }

                                                                if(status_ok_to_continue == true && is_inven_transfer_linemodule_5_to_6_no_new_row == false)
                                                                {
                                                                    // Only sources outside line_module 6 reach this
                                                                    // point. They lose their sale link in the same write
                                                                    // that stores their cleared dates, as chosen batches
                                                                    // do.
                                                                    frm.list_serie_no_choosed_to_line[i1].sales_id = 0;
                                                                    frm.list_serie_no_choosed_to_line[i1].debitor_no = "";
                                                                    if(!db_batch_serie_func.update_inven_serie_no_TA(frm.list_serie_no_choosed_to_line[i1]))
                                                                    {
                                                                        status_ok_to_continue = false;
                                                                        break;
                                                                    }                                                                    
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // The commit runs only if every step succeeded. Any
                                                    // failed step, or any exception in the catch below,
                                                    // rolls everything back.
                                                    if(status_ok_to_continue == true)
                                                        SqlTracking.CommitTransAction();
                                                    else
                                                        SqlTracking.RollBackTracking();
                                                }
                                                catch
                                                {
                                                    // An exception also sets the status to false, which
                                                    // stops the line save below.
                                                    status_ok_to_continue = false;
                                                    // Because the status is now false, the line save
                                                    // below is skipped. The batch_number and
                                                    // serial_number set on the tracked line above are
                                                    // therefore not saved by this handler.
                                                    SqlTracking.RollBackTracking();
                                                }

                                                // opdater disse batch/serie forhold med in_stock_date = null
                                                using(var conn_inven_serie_no = new db_conn(this.Name))
                                                {
                                                    // This runs outside the transaction and whether or
                                                    // not it committed. It sets in_stock_date to null on
                                                    // the matching records on a separate connection.
                                                    db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(conn_inven_serie_no.da, conn_inven_serie_no.cn);
                                                }
                                            }

                                            // The line is saved only when the stock writes
                                            // succeeded, or when they were skipped because the
                                            // quantity was negative.
                                            if(status_ok_to_continue == true)
                                            {
                                                // new_conn serves only the inventory-transaction
                                                // update. The line itself is saved through
                                                // WorkOrdersContext, not through this connection,
                                                // and the using block disposes the connection once
                                                // both steps have run or the catch has taken an
                                                // error.
                                                using (var new_conn = new db_conn(this.Name))
                                                {
                                                    // The grid handler is detached so that saving and
                                                    // refreshing the line does not fire AfterCellUpdate
                                                    // again. It is attached again after the try, because
                                                    // the catch swallows any error.
                                                    grid_lines.AfterCellUpdate -= grid_lines_AfterCellUpdate;
                                                    // The empty catch covers both calls. If SaveChanges
                                                    // throws, the inventory transactions are not updated
                                                    // either and no message is shown, while the stock
                                                    // writes committed above stay as they are.
                                                    try
                                                    {
                                                        // SaveChanges must come before the
                                                        // inventory-transaction update, so the line and its
                                                        // transactions carry the same numbers.
                                                        WorkOrdersContext.SaveChanges();

                                                        // Inventory transactions are found by the line's
                                                        // identification_id. A null or non-positive id means
                                                        // none are updated.
                                                        long identification_id = 0;
                                                        // The nullable value goes through its text form into
                                                        // a long, and TryParse writes 0 when that text does
                                                        // not parse.
                                                        if (CurrentWo_TmpLine.identification_id.HasValue)
                                                            long.TryParse(CurrentWo_TmpLine.identification_id.ToString(), out identification_id);

                                                        // The argument order is serial number first, then
                                                        // batch number. Both are read from the line after
                                                        // the save, so the transactions get exactly the
                                                        // values just stored, empty strings included.
                                                        if (identification_id > 0)
                                                            db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(identification_id, CurrentWo_TmpLine.serial_number, CurrentWo_TmpLine.batch_number, new_conn.cn);
                                                    }
                                                    catch (Exception) { }
                                                    // The handler is attached again after the try. The
                                                    // empty catch above lets control reach this line on
                                                    // every path, so this save does not leave the grid
                                                    // without its handler.
                                                    grid_lines.AfterCellUpdate += grid_lines_AfterCellUpdate;
                                                }
                                            }
                                        }

                                        // hvis line_closed er aktuel forsvinder de                                        
                                        if(!frm._closed_by_another_user)
                                        {
                                            // A closed-record marker is removed only when exactly
                                            // one exists and another user has not closed it. This
                                            // runs whether the dialog returned OK or was
                                            // cancelled.
                                            if (frm.list_inven_serie_no_closed.Count() == 1)
                                            {
                                                using (var new_conn = new db_conn(this.Name))
                                                {
                                                    // The delete uses the id of that single closed entry
                                                    // and its own short-lived connection. It is not part
                                                    // of the tracking transaction run earlier and does
                                                    // not depend on its outcome.
                                                    db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(frm.list_inven_serie_no_closed[0].id, new_conn.cn);
                                                }
                                            }
                                        }

                                        // The form is disposed only after all its lists have been
                                        // read.
                                        frm.Dispose();
                                    }
                                    else
                                    {
                                        // The message says the quantity on the line or item must
                                        // differ from 0.00. It also appears when the text of Antal
                                        // could not be parsed, because that leaves _antal at 0.
                                        MessageBoxLandaroUtil.Show("Batch/Serie nummer", "Antal på linje/vare skal <> 0.00", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }

                                }
                            }
                            else
                            {
                                // Shown only when the line has no item number, that is, when
                                // VareNr is empty; the text says this line or item should not have
                                // a batch. A line whose item needs neither number, according to
                                // check_if_line_has_to_use_batch_serie, gets no message, because
                                // that test has no else branch.
                                MessageBoxLandaroUtil.Show("Batch/Serie nummer", "Denne linje/vare skal ikke have angivet batch", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else
                    {
                        // The text says the licence for batch and serial number handling is
                        // missing and points to the reseller for more information. Nothing else is
                        // read or written on this path.
                        MessageBoxLandaroUtil.Show("Licenstjek", "Mangler licens til Batch-/Serie- nummer styring" +
                                                    "\nKontakt din Landaro Business+ forhandler for yderlige information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }


                }
                else
                {
                    #region old way 
                    // Old flow: the line's BatchNr must be 2 or 3 and the item number must be set
                    // before anything happens.
                    if ((object)CurrentWo_TmpLine != null && LicenseUtils.ModBatchSerie)
                    {
                        // In this flow a null line, a missing licence and an unsaved line with Id
                        // 0 or less all end without any message, because neither of these two
                        // tests has an else branch.
                        if (CurrentWo_TmpLine.Id > 0)
                        {
                            int _batch_no = 0;
                            // BatchNr is read through its text form. A value that does not parse
                            // leaves _batch_no at 0, which fails the test for 2 or 3 just below
                            // and leads to the refusal message at the end of the flow.
                            int.TryParse(CurrentWo_TmpLine.BatchNr.ToString(), out _batch_no);

                            // vare skal ikke kunne have angivet batch, hvis de ikke har angivet vare
                            if (CurrentWo_TmpLine.VareNr != "" && (_batch_no == 2 || _batch_no == 3))
                            {
                                // _actual_lineid is the key for every tmp lookup, insert and
                                // delete in this flow. During the clean-up it is also compared
                                // with each stock record's sales_id.
                                int _actual_lineid = CurrentWo_TmpLine.Id;
                                Lagerkoder _actual_warehouse = (Lagerkoder)0;
                                // The warehouse is used further down: only codes 1 and 2 get a
                                // batch attached. The Value cast throws if LagerKode is null.
                                _actual_warehouse = (Lagerkoder)((int?)CurrentWo_TmpLine.LagerKode).Value;
                                // One connection serves every read and write in this flow,
                                // including the stock updates, the tmp inserts and deletes, and
                                // the inventory-transaction updates. It is disposed when the using
                                // block ends after the clean-up or the linking.
                                using (var conn = new db_conn(this.Name))
                                {
                                    // If a tmp batch row exists, the user can keep it (Yes) or
                                    // clear it (No). Only the first row's batch number is shown in
                                    // the question.
                                    DataTable dt_from_SalesLine_batch_tmp = db_batch_serie_func.get_SalesLine_batch_TMP(_actual_lineid, conn.da);

                                    // The tmp rows are looked up by line id alone. Any row means
                                    // the line is already linked, and the question below decides
                                    // between keeping and clearing the link. No row leads to the
                                    // linking branch instead.
                                    if (dt_from_SalesLine_batch_tmp.Rows.Count > 0)
                                    {
                                        var frm_message_box = MessageBoxLandaroUtil.Show("Batchnummer", "Denne linje har [ " + dt_from_SalesLine_batch_tmp.Rows[0]["batch_no"].ToString() + " ] batchnummer angivet!\n\n" +
                                                                                                     "Er det rigtigt?\n\n" +
                                                                                                     "- [Ja] Angivet batchnummer forbliver uændret!\n" +
                                                                                                     "- [Nej] fjernes det aktuelle batchnummer, og der gives mulighed for at angive et nyt via dette menupunkt!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        // An answer of Yes leads to no further code, so the line,
                                        // its tmp rows and its stock records stay exactly as they
                                        // are.
                                        if (frm_message_box == DialogResult.No)
                                        {
                                            // Any exception during the clean-up, including one
                                            // from the Value cast just below, lands in the catch
                                            // at the end, which logs it with the document number
                                            // and the line id.
                                            try
                                            {
                                                LagerVareTyper _vareType = (LagerVareTyper)0;
                                                _vareType = (LagerVareTyper)0;
                                                // The item type is read but not used; the Value cast
                                                // throws if Varetype is null.
                                                _vareType = (LagerVareTyper)((int?)CurrentWo_TmpLine.Varetype).Value;

                                                // Clean-up happens only on main product lines; for
                                                // other line types the answer No changes nothing.
                                                if (this._fakturaLineTypes_current == FakturaLineTypes.MainProduct)
                                                {
                                                    string _sales_varenummer = CurrentWo_TmpLine.VareNr;
                                                    int _sales_id = 0;
                                                    // _sales_id holds the header Id, not a sales id. It
                                                    // is the value compared with each stock record's
                                                    // purch_id below, while _actual_lineid is compared
                                                    // with its sales_id.
                                                    _sales_id = CurrentWo_TmpHeader.Id;
                                                    _actual_lineid = CurrentWo_TmpLine.Id;
                                                    DataTable dt_line_batch_tmp = new DataTable();
                                                    // The tmp rows are read again on the same connection
                                                    // into a fresh table, so the loop works on the rows
                                                    // as stored now and not on the table used for the
                                                    // question.
                                                    dt_line_batch_tmp = db_batch_serie_func.get_SalesLine_batch_TMP(_actual_lineid, conn.da);

                                                    if (dt_line_batch_tmp.Rows.Count > 0)
                                                    {
                                                        foreach (DataRow dr in dt_line_batch_tmp.Rows)
                                                        {
                                                            // A null id keeps -1, and a non-numeric one becomes
                                                            // 0 because TryParse writes 0 on failure. Either
                                                            // value skips the row, which is still removed by the
                                                            // tmp delete after the loop.
                                                            int _inven_serie_no_id = -1;
                                                            if (dr["inven_serie_no_id"] != DBNull.Value)
                                                                int.TryParse(dr["inven_serie_no_id"].ToString(), out _inven_serie_no_id);

                                                            // hvis vi har fundet en valgt batch
                                                            if (_inven_serie_no_id > 0)
                                                            {
                                                                // find batch på linje
                                                                bool has_to_delete_inven_serie_no = false;
                                                                DataTable dt_serie_or_batch = new DataTable();
                                                                // Exactly one stock row must come back for the id.
                                                                // None or several leave that record alone, and its
                                                                // tmp link is still removed after the loop.
                                                                dt_serie_or_batch = db_batch_serie_func.get_inven_serie_no(_inven_serie_no_id, conn.da);
                                                                if (dt_serie_or_batch.Rows.Count == 1)
                                                                {
                                                                    int _serie_purch_id = 0;
                                                                    int _serie_sales_id = 0;
                                                                    // A missing purch_id or sales_id stays 0. That makes
                                                                    // the both-positive test fail and sends the record
                                                                    // to the restore branch instead of the delete.
                                                                    if (dt_serie_or_batch.Rows[0]["purch_id"] != DBNull.Value)
                                                                        int.TryParse(dt_serie_or_batch.Rows[0]["purch_id"].ToString(), out _serie_purch_id);
                                                                    if (dt_serie_or_batch.Rows[0]["sales_id"] != DBNull.Value)
                                                                        int.TryParse(dt_serie_or_batch.Rows[0]["sales_id"].ToString(), out _serie_sales_id);

                                                                    // hvis vi har både sales og purch, er det måske ikke rigtig at slette den (pt. er det en timing pga. overskrivning af serie/batch nr. flere gange pga. asynctasks) så vi tjekker bagefter alligevel
                                                                    // men den skal alligvel ikke frigives i lageret nu
                                                                    if (_serie_sales_id > 0 && _serie_purch_id > 0)
                                                                    {
                                                                        // The stock record is deleted only when it was
                                                                        // created by this exact line (sales_id equals the
                                                                        // line id) on this order (purch_id equals the header
                                                                        // id). Any other record is given its quantity back
                                                                        // instead.
                                                                        if (_serie_sales_id == _actual_lineid && _serie_purch_id == _sales_id)
                                                                            has_to_delete_inven_serie_no = true;
                                                                    }

                                                                    if (has_to_delete_inven_serie_no == true)
                                                                    {
                                                                        int return_value_from_sql_delete = DbFunctionsAll.DoDelete_WOC(dt_serie_or_batch, 0, "id", conn.cn);
                                                                    }
                                                                    else if (has_to_delete_inven_serie_no == false)
                                                                    {
                                                                        decimal _rest_quantity = 0.00m;
                                                                        decimal _sales_quantity = 0.00m;
                                                                        // Null quantities count as 0. A record without
                                                                        // rest_quantity therefore ends with just the line
                                                                        // quantity as its rest, for example 2 with Antal 2,
                                                                        // and its sales_quantity becomes -2.
                                                                        if (dt_serie_or_batch.Rows[0]["rest_quantity"] != DBNull.Value)
                                                                            decimal.TryParse(dt_serie_or_batch.Rows[0]["rest_quantity"].ToString(), out _rest_quantity);
                                                                        if (dt_serie_or_batch.Rows[0]["sales_quantity"] != DBNull.Value)
                                                                            decimal.TryParse(dt_serie_or_batch.Rows[0]["sales_quantity"].ToString(), out _sales_quantity);

                                                                        // The line quantity is returned to stock. For
                                                                        // example, rest 4 and sold 6 with Antal 2 become
                                                                        // rest 6 and sold 4.
                                                                        dt_serie_or_batch.Rows[0]["rest_quantity"] = _rest_quantity + CurrentWo_TmpLine.Antal;
                                                                        dt_serie_or_batch.Rows[0]["sales_quantity"] = _sales_quantity - CurrentWo_TmpLine.Antal;

                                                                        // AcceptChanges comes before DoUpdate_WOC; the
                                                                        // update is done by row index and "id", not by
                                                                        // DataRow change state.
                                                                        dt_serie_or_batch.AcceptChanges();
                                                                        // If this write fails, the loop still goes on to the
                                                                        // next tmp row and to the tmp delete after the loop.
                                                                        int return_value_from_sql_update = DbFunctionsAll.DoUpdate_WOC(dt_serie_or_batch, 0, 1, true, "id", conn.cn);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // The tmp links are deleted only after every linked
                                                        // stock record has been deleted or restored.
                                                        db_batch_serie_func.delete_SalesLine_batch_TMP_id(_actual_lineid, conn.da);
                                                    }

                                                    // The serial tmp rows are handled whether or not
                                                    // batch tmp rows existed, so on a main product line
                                                    // an answer of No clears both kinds of link.
                                                    DataTable dt_from_SalesLine_serie_tmp = new DataTable();
                                                    dt_from_SalesLine_serie_tmp = db_batch_serie_func.get_SalesLine_serie_TMP(_actual_lineid, conn.da);

                                                    if (dt_from_SalesLine_serie_tmp.Rows.Count > 0)
                                                    {
                                                        foreach (DataRow dr in dt_from_SalesLine_serie_tmp.Rows)
                                                        {
                                                            // The same id rules apply as for batches: a null id
                                                            // keeps -1, a non-numeric one becomes 0, and either
                                                            // value skips the row.
                                                            int _inven_serie_no_id = -1;
                                                            if (dr["inven_serie_no_id"] != DBNull.Value)
                                                                int.TryParse(dr["inven_serie_no_id"].ToString(), out _inven_serie_no_id);

                                                            // hvis vi har fundet en valgt batch
                                                            if (_inven_serie_no_id > 0)
                                                            {
                                                                // find batch på linje
                                                                bool has_to_delete_inven_serie_no = false;
                                                                DataTable dt_serie_or_batch = new DataTable();
                                                                // Serial records are matched and deleted by the same
                                                                // header-and-line rule as batch records; only the
                                                                // restore values below differ.
                                                                dt_serie_or_batch = db_batch_serie_func.get_inven_serie_no(_inven_serie_no_id, conn.da);
                                                                if (dt_serie_or_batch.Rows.Count == 1)
                                                                {
                                                                    int _serie_purch_id = 0;
                                                                    int _serie_sales_id = 0;
                                                                    if (dt_serie_or_batch.Rows[0]["purch_id"] != DBNull.Value)
                                                                        int.TryParse(dt_serie_or_batch.Rows[0]["purch_id"].ToString(), out _serie_purch_id);
                                                                    if (dt_serie_or_batch.Rows[0]["sales_id"] != DBNull.Value)
                                                                        int.TryParse(dt_serie_or_batch.Rows[0]["sales_id"].ToString(), out _serie_sales_id);

                                                                    // hvis vi har både sales og purch, er det måske ikke rigtig at slette den (pt. er det en timing pga. overskrivning af serie/batch nr. flere gange pga. asynctasks) så vi tjekker bagefter alligevel
                                                                    // men den skal alligvel ikke frigives i lageret nu
                                                                    if (_serie_sales_id > 0 && _serie_purch_id > 0)
                                                                    {
                                                                        if (_serie_sales_id == _actual_lineid && _serie_purch_id == _sales_id)
                                                                            has_to_delete_inven_serie_no = true;
                                                                    }

                                                                    if (has_to_delete_inven_serie_no == true)
                                                                    {
                                                                        int return_value_from_sql_delete = DbFunctionsAll.DoDelete_WOC(dt_serie_or_batch, 0, "id", conn.cn);
                                                                    }
                                                                    else if (has_to_delete_inven_serie_no == false)
                                                                    {
                                                                        decimal _rest_quantity = 0.00m;
                                                                        decimal _sales_quantity = 0.00m;
                                                                        if (dt_serie_or_batch.Rows[0]["rest_quantity"] != DBNull.Value)
                                                                            decimal.TryParse(dt_serie_or_batch.Rows[0]["rest_quantity"].ToString(), out _rest_quantity);
                                                                        if (dt_serie_or_batch.Rows[0]["sales_quantity"] != DBNull.Value)
                                                                            decimal.TryParse(dt_serie_or_batch.Rows[0]["sales_quantity"].ToString(), out _sales_quantity);

                                                                        // A serial stands for one unit, so freeing it sets
                                                                        // rest to 1 and sold to 0 whatever the line quantity
                                                                        // is. The values read above are not used.
                                                                        dt_serie_or_batch.Rows[0]["rest_quantity"] = (1.00m);
                                                                        dt_serie_or_batch.Rows[0]["sales_quantity"] = (0.00m);
                                                                        dt_serie_or_batch.AcceptChanges();
                                                                        // As with batches, the loop moves on to the next tmp
                                                                        // row even if this write fails.
                                                                        int return_value_from_sql_update = DbFunctionsAll.DoUpdate_WOC(dt_serie_or_batch, 0, 1, true, "id", conn.cn);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // The serial tmp rows for the line are removed after
                                                        // the loop, including rows whose id was skipped or
                                                        // whose stock record was not found.
                                                        db_batch_serie_func.delete_SalesLine_serie_TMP_id(_actual_lineid, conn.da);
                                                    }

                                                    // Both numbers are cleared on the line and on its
                                                    // inventory transactions, so the user can assign new
                                                    // ones through this menu item.
                                                    CurrentWo_TmpLine.serial_number = "";
                                                    CurrentWo_TmpLine.batch_number = "";
                                                    grid_lines.AfterCellUpdate -= grid_lines_AfterCellUpdate;
                                                    try
                                                    {
                                                        // SaveChanges stores the two empty numbers. Passing
                                                        // them to the transaction update next clears both
                                                        // numbers there as well, under the same empty catch
                                                        // as in the other flow.
                                                        WorkOrdersContext.SaveChanges();


                                                        long identification_id = 0;
                                                        if (CurrentWo_TmpLine.identification_id.HasValue)
                                                            long.TryParse(CurrentWo_TmpLine.identification_id.ToString(), out identification_id);

                                                        // Unlike the first flow, this update reuses the
                                                        // flow's own connection rather than opening a new
                                                        // one, so it runs before that connection is
                                                        // disposed.
                                                        if (identification_id > 0)
                                                            db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(identification_id, CurrentWo_TmpLine.serial_number, CurrentWo_TmpLine.batch_number, conn.cn);
                                                    }
                                                    catch (Exception) { }
                                                    grid_lines.AfterCellUpdate += grid_lines_AfterCellUpdate;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                string error_place = $"TryCatch";
                                                // The timestamp used as the place key has "/",
                                                // spaces and ":" replaced or removed, for example
                                                // "03_05_2024_141502".
                                                string place_in_code = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                                                // The message says the batch/serial clean-up failed
                                                // on sales order BilagsNr for the given line id, so
                                                // the log entry names the line.
                                                string message = $"Fejl ved sletning/oprydning i batch/serie nummer på salgsordre {CurrentWo_TmpLine.BilagsNr} linje id: {CurrentWo_TmpLine.Id}";
                                                // The log call receives the place text, the
                                                // timestamp key, the message and the exception
                                                // itself. The handler then ends without retrying any
                                                // step.
                                                Log_files.Error_log_email(error_place, place_in_code, message, ex, "");
                                            }
                                        }
                                    }
                                    else
                                    {

                                        // No tmp batch yet: the line is linked to a batch, but
                                        // only on main product lines in warehouse 1 or 2 whose
                                        // item is batch-managed by item or by item and customer.
                                        if (LicenseUtils.ModBatchSerie && CurrentWo_TmpLine.VareNr != "")
                                        {
                                            // No try surrounds this cast, so a null Varetype
                                            // throws out of the click handler.
                                            LagerVareTyper _vareType = (LagerVareTyper)0;
                                            _vareType = (LagerVareTyper)0;
                                            _vareType = (LagerVareTyper)((int?)CurrentWo_TmpLine.Varetype).Value;

                                            if (this._fakturaLineTypes_current == FakturaLineTypes.MainProduct && (_actual_warehouse == (Lagerkoder)1 || _actual_warehouse == (Lagerkoder)2))
                                            {
                                                string _sales_varenummer = CurrentWo_TmpLine.VareNr;
                                                string batch_no_for_line = "";
                                                // _table_id is the header Id. It is passed to both
                                                // create forms and stored on the tmp row as
                                                // fak_table_id.
                                                int _table_id = 0;
                                                _table_id = CurrentWo_TmpHeader.Id;

                                                if (_sales_varenummer != "")
                                                {
                                                    // Each code counts as managed when it is yes_by_item
                                                    // or yes_by_item_customer. When neither the batch
                                                    // code nor the serial code has one of these values,
                                                    // this flow ends without a message.
                                                    if (this._item_batch_no_code == LagerBatch_SerieNrkoder.yes_by_item || this._item_batch_no_code == LagerBatch_SerieNrkoder.yes_by_item_customer || this._item_serie_no_code == LagerBatch_SerieNrkoder.yes_by_item || this._item_serie_no_code == LagerBatch_SerieNrkoder.yes_by_item_customer)
                                                    {
                                                        // The outer test also admits items that have only
                                                        // serial management, but this test requires batch
                                                        // management, so such an item reaches no further
                                                        // code and gets no message.
                                                        if (this._item_batch_no_code == LagerBatch_SerieNrkoder.yes_by_item || this._item_batch_no_code == LagerBatch_SerieNrkoder.yes_by_item_customer)
                                                        {
                                                            // check om linje har batch, hvis ikke tilføj
                                                            DataTable dt_line_batch_tmp = new DataTable();
                                                            dt_line_batch_tmp = db_batch_serie_func.get_SalesLine_batch_TMP(_actual_lineid, conn.da);
                                                            // A link is added only when the line still has no
                                                            // tmp batch row. If a row is found now, nothing is
                                                            // changed and no form is opened.
                                                            if (dt_line_batch_tmp.Rows.Count == 0)
                                                            {
                                                                // tjek for batch, hvilken vi skal indsætte?
                                                                DataTable dt_batch_no_data = new DataTable();
                                                                // The lookup is made by item number and line
                                                                // quantity. No rows means there is no batch to pick
                                                                // from, so a new batch is created instead.
                                                                dt_batch_no_data = db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales(_sales_varenummer, CurrentWo_TmpLine.Antal, conn.da);

                                                                // hvis der ingen fundet findes skal vi oprette ny batch nummer
                                                                if (dt_batch_no_data.Rows.Count == 0)
                                                                {
                                                                    decimal number_to_round = CurrentWo_TmpLine.Antal;
                                                                    // The quantity is rounded up to a whole count, for
                                                                    // example 2.3 becomes 3. Banker's rounding gives 2,
                                                                    // and because 2 is below 2.3 one is added. It is
                                                                    // stored in a global that the create form reads.
                                                                    GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(number_to_round, 0, MidpointRounding.ToEven);
                                                                    // More cases: 2.5 rounds to 2 and gets 1 added,
                                                                    // giving 3, and a whole 3 stays 3. For -2.3 the
                                                                    // result -2 is not below the quantity, so it stays
                                                                    // -2. A quantity outside the int range makes the
                                                                    // cast throw.
                                                                    if (GlobalVar.quantity_seriel_no_to_take < number_to_round)
                                                                        GlobalVar.quantity_seriel_no_to_take += 1;

                                                                    // The create form gets the line id, the header id,
                                                                    // the item number and the rounded count from the
                                                                    // global; the other arguments are fixed values on
                                                                    // this path.
                                                                    var frm = new batch_serie_number_create(0, 1.00m, _actual_lineid, _table_id, inven_batch_or_seriel_no_from.order_manual_no, true, _sales_varenummer, GlobalVar.quantity_seriel_no_to_take, "");
                                                                    // The form receives a copy of the lookup table,
                                                                    // which has no rows on this path.
                                                                    frm._dt_batch_serie = dt_batch_no_data.Copy();
                                                                    // The captions ask the user to enter one batch
                                                                    // number and save with F3, and they note a limit of
                                                                    // 50 characters for the batch.
                                                                    frm.Text = "Angiv (1) batch nummer";
                                                                    frm.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                                    frm.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";
                                                                    var drt = frm.ShowDialog();
                                                                    // Any result other than OK goes to the else branch,
                                                                    // which disposes the form and links nothing.
                                                                    if (drt == DialogResult.OK)
                                                                    {
                                                                        // The form returns the id of the new batch record.
                                                                        // The batch itself is then read back by order and
                                                                        // line, not by that id.
                                                                        int _new_batch_no_id = frm._return_value_create;
                                                                        // The form is disposed as soon as the new id has
                                                                        // been read, because nothing else is taken from it
                                                                        // afterwards.
                                                                        frm.Dispose();
                                                                        // A returned id of 0 or below means no batch was
                                                                        // created. The line is then left unlinked, without a
                                                                        // message.
                                                                        if (_new_batch_no_id > 0)
                                                                        {
                                                                            // hent batch nr.
                                                                            dt_batch_no_data = new DataTable();
                                                                            // The batch is read back by item, header and line,
                                                                            // and only the first row returned is used for the
                                                                            // link.
                                                                            dt_batch_no_data = db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales_created(_sales_varenummer, _table_id, _actual_lineid, conn.da);
                                                                            if (dt_batch_no_data.Rows.Count > 0)
                                                                            {
                                                                                batch_no_for_line = "";
                                                                                batch_no_for_line = dt_batch_no_data.Rows[0]["batch_no"].ToString();
                                                                                int batch_no_id_to_link_line = 0;
                                                                                // A non-numeric id becomes 0, which blocks the link
                                                                                // below in the same way as an empty batch number.
                                                                                int.TryParse(dt_batch_no_data.Rows[0]["id"].ToString(), out batch_no_id_to_link_line);

                                                                                if (batch_no_for_line != "" && batch_no_id_to_link_line > 0)
                                                                                {
                                                                                    // opret på linje
                                                                                    DataRow dr = dt_line_batch_tmp.NewRow();
                                                                                    // Company comes from GlobalVar.ActiveId. The other
                                                                                    // columns tie the row to the line, to the header
                                                                                    // and, by its id, to the stock record.
                                                                                    dr["Company"] = GlobalVar.ActiveId;
                                                                                    dr["fak_line_id"] = _actual_lineid;
                                                                                    dr["batch_no"] = batch_no_for_line;
                                                                                    dr["fak_table_id"] = _table_id;
                                                                                    dr["inven_serie_no_id"] = batch_no_id_to_link_line;
                                                                                    dt_line_batch_tmp.Rows.Add(dr);
                                                                                    // AcceptChanges marks the new row Unchanged before
                                                                                    // it is handed to DoInsert_WOC by its position.
                                                                                    dt_line_batch_tmp.AcceptChanges();
                                                                                    // dt_line_batch_tmp had no rows, so after one Add
                                                                                    // the index Count - 1 is 0 and points to the row
                                                                                    // just added.
                                                                                    int return_value_from_sql_insert = DbFunctionsAll.DoInsert_WOC(dt_line_batch_tmp, (dt_line_batch_tmp.Rows.Count - 1), 1, true, conn.cn);


                                                                                    // opdater i memory
                                                                                    CurrentWo_TmpLine.batch_number = batch_no_for_line;
                                                                                    grid_lines.AfterCellUpdate -= grid_lines_AfterCellUpdate;
                                                                                    try
                                                                                    {
                                                                                        // The line is saved before the transaction update,
                                                                                        // so the update below sends the batch number that
                                                                                        // was just stored.
                                                                                        WorkOrdersContext.SaveChanges();

                                                                                        long identification_id = 0;
                                                                                        if (CurrentWo_TmpLine.identification_id.HasValue)
                                                                                            long.TryParse(CurrentWo_TmpLine.identification_id.ToString(), out identification_id);

                                                                                        // Only the batch number goes to the inventory
                                                                                        // transactions on this path; their serial numbers
                                                                                        // are left as they are.
                                                                                        if (identification_id > 0)
                                                                                            db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(identification_id, CurrentWo_TmpLine.batch_number, conn.cn);
                                                                                    }
                                                                                    catch (Exception) { }
                                                                                    grid_lines.AfterCellUpdate += grid_lines_AfterCellUpdate;
                                                                                }
                                                                            } // if batch_no_id > 0 - else her

                                                                        } // if hvis der er valgt en batch nr. else her slut
                                                                    }
                                                                    else
                                                                    {
                                                                        // ikke hvis de vælger at lukke skærme og evt. lukke vindue også
                                                                        frm.Dispose();

                                                                    } // if frm_dialog_result = OK
                                                                }
                                                                else if (dt_batch_no_data.Rows.Count > 0)
                                                                {
                                                                    // Batches already exist, so the user picks one from
                                                                    // the grid. The active row is taken as the choice,
                                                                    // and no active row means nothing is linked.
                                                                    var frm = new batch_serie_number_create(0, 1.00m, _actual_lineid, _table_id, inven_batch_or_seriel_no_from.from_current_sales);
                                                                    // The lookup table is copied into the form, so
                                                                    // dt_batch_no_data keeps its own rows for the stock
                                                                    // update after the choice.
                                                                    frm._dt_batch_serie = dt_batch_no_data.Copy();
                                                                    // The captions ask the user to choose one batch, and
                                                                    // the limit note is blanked in this mode.
                                                                    frm.Text = "Vælg (1) batch nummer";
                                                                    frm.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                                    frm.l_angiv_batch_or_serie_max_info.Text = "";
                                                                    var drt = frm.ShowDialog();
                                                                    if (drt == DialogResult.OK)
                                                                    {
                                                                        if (frm.grid_batch_serie_no.ActiveRow != null)
                                                                        {
                                                                            // When MasterStatus is set, the chosen batch number
                                                                            // is first shown in a plain message box. This does
                                                                            // not change what is linked.
                                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                                                MessageBox.Show(frm.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString());
                                                                            batch_no_for_line = "";
                                                                            batch_no_for_line = frm.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString();
                                                                            int batch_no_id_to_link_line = 0;
                                                                            // The id cell is parsed the same way; a non-numeric
                                                                            // value gives 0 and stops the link.
                                                                            int.TryParse(frm.grid_batch_serie_no.ActiveRow.Cells["id"].Value.ToString(), out batch_no_id_to_link_line);
                                                                            // The form is disposed only after both cells have
                                                                            // been read, because the grid belongs to the form.
                                                                            frm.Dispose();

                                                                            // An empty batch number or an id of 0 or below links
                                                                            // nothing, and the form is already disposed at this
                                                                            // point.
                                                                            if (batch_no_for_line != "" && batch_no_id_to_link_line > 0)
                                                                            {
                                                                                // opret på linje
                                                                                DataRow dr = dt_line_batch_tmp.NewRow();
                                                                                dr["Company"] = GlobalVar.ActiveId;
                                                                                dr["fak_line_id"] = _actual_lineid;
                                                                                dr["batch_no"] = batch_no_for_line;
                                                                                dr["fak_table_id"] = _table_id;
                                                                                dr["inven_serie_no_id"] = batch_no_id_to_link_line;
                                                                                dt_line_batch_tmp.Rows.Add(dr);
                                                                                dt_line_batch_tmp.AcceptChanges();
                                                                                // As in the create case, the tmp table was empty, so
                                                                                // index Count - 1 is 0 and the insert writes the new
                                                                                // row.
                                                                                int return_value_from_sql_insert = DbFunctionsAll.DoInsert_WOC(dt_line_batch_tmp, (dt_line_batch_tmp.Rows.Count - 1), 1, true, conn.cn);

                                                                                // opdater i memory
                                                                                CurrentWo_TmpLine.batch_number = batch_no_for_line;
                                                                                grid_lines.AfterCellUpdate -= grid_lines_AfterCellUpdate;
                                                                                try
                                                                                {
                                                                                    WorkOrdersContext.SaveChanges();

                                                                                    long identification_id = 0;
                                                                                    if (CurrentWo_TmpLine.identification_id.HasValue)
                                                                                        long.TryParse(CurrentWo_TmpLine.identification_id.ToString(), out identification_id);

                                                                                    // As on the create path, only the batch number is
                                                                                    // sent to the inventory transactions.
                                                                                    if (identification_id > 0)
                                                                                        db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(identification_id, CurrentWo_TmpLine.batch_number, conn.cn);
                                                                                }
                                                                                catch (Exception) { }
                                                                                // Only this pick path moves quantity in the stock
                                                                                // record. The create path above links the line
                                                                                // without changing rest_quantity or sales_quantity.
                                                                                grid_lines.AfterCellUpdate += grid_lines_AfterCellUpdate;

                                                                                // hvis batch_no er blivet valgt skal vi opdater antallet i aktuel strigen
                                                                                int _data_row_pos = -1;
                                                                                // The chosen batch is looked up in the table by id
                                                                                // so its stock can be reduced. For example, rest 10
                                                                                // and sold 0 with Antal 3 become rest 7 and sold 3.
                                                                                DataRow[] dr_temp = dt_batch_no_data.Select("id='" + batch_no_id_to_link_line + "'");
                                                                                // The filter text is built from the integer id, for
                                                                                // example id='77', so only digits go into the
                                                                                // expression, and the first match is used.
                                                                                if (dr_temp.Count() > 0)
                                                                                {
                                                                                    // IndexOf turns the matched row back into a
                                                                                    // position, because the update further down is
                                                                                    // addressed by row position and key column.
                                                                                    _data_row_pos = dt_batch_no_data.Rows.IndexOf(dr_temp[0]);
                                                                                    if (_data_row_pos >= 0)
                                                                                    {
                                                                                        decimal _current_rest_quantity = 0.00m;
                                                                                        decimal _current_sales_quantity = 0.00m;
                                                                                        // Null quantities count as 0 here, so a batch
                                                                                        // without rest_quantity ends with a negative rest,
                                                                                        // for example -3 with Antal 3.
                                                                                        if (dt_batch_no_data.Rows[_data_row_pos]["rest_quantity"] != DBNull.Value)
                                                                                            decimal.TryParse(dt_batch_no_data.Rows[_data_row_pos]["rest_quantity"].ToString(), out _current_rest_quantity);
                                                                                        if (dt_batch_no_data.Rows[_data_row_pos]["sales_quantity"] != DBNull.Value)
                                                                                            decimal.TryParse(dt_batch_no_data.Rows[_data_row_pos]["sales_quantity"].ToString(), out _current_sales_quantity);

                                                                                        dt_batch_no_data.Rows[_data_row_pos]["rest_quantity"] = _current_rest_quantity - ((decimal)CurrentWo_TmpLine.Antal);
                                                                                        dt_batch_no_data.Rows[_data_row_pos]["sales_quantity"] = _current_sales_quantity + ((decimal)CurrentWo_TmpLine.Antal);
                                                                                        dt_batch_no_data.AcceptChanges();
                                                                                        // This write is made on the read-back table at the
                                                                                        // chosen row's index. Its result is stored in the
                                                                                        // insert-result variable, which is then not used.
                                                                                        return_value_from_sql_insert = DbFunctionsAll.DoUpdate_WOC(dt_batch_no_data, _data_row_pos, 1, true, "id", conn.cn);

                                                                                    }
                                                                                }
                                                                            }

                                                                        }
                                                                        else
                                                                        {
                                                                            // The dialog was confirmed without an active row, so
                                                                            // the form is disposed and nothing is linked or
                                                                            // shown.
                                                                            frm.Dispose();
                                                                        }
                                                                    }
                                                                    else if (drt != DialogResult.OK)
                                                                    {
                                                                        // This branch is the cancel path of the pick dialog;
                                                                        // the form is disposed and nothing is linked.
                                                                        frm.Dispose();

                                                                    } // if frm_dialog_result = OK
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
                            else
                            {
                                // Shown when the line has no item number or its BatchNr is neither
                                // 2 nor 3; the text says this line or item should not have a
                                // batch.
                                MessageBoxLandaroUtil.Show("Batch", "Denne linje/vare skal ikke have angivet batch", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }

                    }
                    #endregion
                }
            }
            #endregion
        }
        #endregion

    }
}
