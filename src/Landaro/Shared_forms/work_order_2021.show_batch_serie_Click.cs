using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Does nothing unless GlobalVar.BatchSerie_new_way is true. Every dialog, table read and
        /// write below works on CurrentWo_TmpLine and CurrentWo_TmpHeader as they stand at the
        /// moment the button is clicked.
        /// </summary>
        private void show_batch_serie_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.GlobalVar.BatchSerie_new_way == true)
            {
                string tablename = "OPGLIN_TMP";

                // Ny måde og logik at håndtere batch/serie nr håndtering.
                if (Landaro.Utilities.GlobalVar.BatchSerie_new_way == true)
                {
                    // Without the batch/serial license the user gets a notice and the method
                    // returns before any line data is read.
                    if (Landaro.Utilities.LicenseUtils.ModBatchSerie == true)
                    {
                        // A missing line, or one whose Id is zero or negative, ends the click
                        // silently with no message.
                        if (CurrentWo_TmpLine != null && CurrentWo_TmpLine.Id > 0)
                        {
                            // VareNr and Beskrivelse stay empty when the line's fields are empty.
                            // Antal is only set, and the dialog only opened, once the line's
                            // quantity is known to be non-zero.
                            string VareNr = "";
                            string Beskrivelse = "";
                            string batch_nr = "";
                            string serie_nr = "";
                            // The facade copies hold the numbers the line had before the dialog
                            // opened, and AddLineBatchSerieNo receives them alongside the dialog
                            // itself.
                            string batch_nr_facade = "";
                            string serielnr_facade = "";
                            decimal Antal = 0.00M;
                            if (CurrentWo_TmpLine.VareNr != "")
                            {
                                VareNr = CurrentWo_TmpLine.VareNr;
                            }
                            if (CurrentWo_TmpLine.Betegnelse != "")
                            {
                                Beskrivelse = CurrentWo_TmpLine.Betegnelse;
                            }

                            int LagerKode = 0;
                            LagerKode = (int)CurrentWo_TmpLine.LagerKode;

                            // The line's Id is passed to the dialog as line_table_use_id and ties
                            // the batch/serial records it handles to this line.
                            int line_table_use_id = CurrentWo_TmpLine.Id;

                            // The check takes the work order module type and the item's batch and
                            // serial code settings. When it reports that no numbers are needed,
                            // only the information message below is shown.
                            if (Landaro.Functions.module_functions.check_if_line_has_to_use_batch_serie(Landaro.Utilities.batch_seriel_line_module_type.Work_order, _item_batch_no_code, _item_serie_no_code))
                            {
                                batch_nr = CurrentWo_TmpLine.batch_number;
                                serie_nr = CurrentWo_TmpLine.serial_number;
                                batch_nr_facade = batch_nr;
                                serie_nr = CurrentWo_TmpLine.serial_number;
                                serielnr_facade = serie_nr;
                                if (CurrentWo_TmpLine.Antal != null)
                                {
                                    // A zero quantity is refused with a message, so the dialog is
                                    // never opened for a line with nothing to assign.
                                    if (CurrentWo_TmpLine.Antal != 0.00M)
                                    {
                                        Antal = CurrentWo_TmpLine.Antal;
                                        // The dialog receives the Workorder module, the item
                                        // number, the description, the quantity, the header Id,
                                        // the line Id, BilagsNr, the line's current batch and
                                        // serial numbers, and both item codes.
                                        Landaro.Functions.batch_serie_no_choose_form f = new Landaro.Functions.batch_serie_no_choose_form(Landaro.Utilities.MainModuls.Workorder, VareNr, Beskrivelse, Antal, CurrentWo_TmpHeader.Id, line_table_use_id, CurrentWo_TmpHeader.BilagsNr, batch_nr, serie_nr, _item_batch_no_code, _item_serie_no_code);
                                        DialogResult dlg2 = f.ShowDialog();
                                        // Only an OK result writes the choice back through
                                        // AddLineBatchSerieNo. Any other result leaves the line as
                                        // it was, but the cleanup below still runs.
                                        if (dlg2 == System.Windows.Forms.DialogResult.OK)
                                        {
                                            AddLineBatchSerieNo(f, line_table_use_id, batch_nr_facade, serielnr_facade);
                                        }

                                        // Runs whatever the dialog result was. When the form was
                                        // not closed by another user and reports exactly one entry
                                        // in list_inven_serie_no_closed, that entry is deleted by
                                        // its id; with zero or several entries nothing is deleted.
                                        if (f._closed_by_another_user == false && f.list_inven_serie_no_closed.Count() == 1)
                                        {
                                            // The connection is opened with the form's Name and
                                            // disposed by the using block right after the single
                                            // delete.
                                            using (DAL.db_conn db_conn_temp = new DAL.db_conn(Name))
                                            {
                                                DAL.db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(f.list_inven_serie_no_closed[0].id, db_conn_temp.cn);
                                            }
                                        }

                                        // Disposal comes last because the check above still reads
                                        // the form's fields.
                                        f.Dispose();
                                    }
                                    else
                                    {
                                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Batch/Serie nummer", "Antal på linje/vare skal <> 0.00", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                            else
                            {
                                Landaro.Utilities.MessageBoxLandaroUtil.Show("Batch/Serie nummer", "Denne linje/vare skal ikke have angivet batch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Licenstjek", "Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    // Gammel måde og logik at håndtere batch/serie nr håndtering.
                    if (CurrentWo_TmpLine != null && Landaro.Utilities.LicenseUtils.ModBatchSerie == true)
                    {
                        // This branch needs a line, the license and a positive line Id. If any one
                        // is missing it does nothing and shows nothing.
                        if (CurrentWo_TmpLine.Id > 0)
                        {
                            int BatchNr = 0;
                            // BatchNr is parsed from its string form, and a value that fails to
                            // parse leaves 0. Only 2 or 3, together with a non-empty item number,
                            // go on; every other case shows the message that the line takes no
                            // batch.
                            int.TryParse(CurrentWo_TmpLine.BatchNr.ToString(), out BatchNr);
                            if (CurrentWo_TmpLine.VareNr != "" && (BatchNr == 2 || BatchNr == 3))
                            {
                                int line_table_use_id = CurrentWo_TmpLine.Id;

                                // LagerKode is read here because the assignment path below accepts
                                // only the Lager and Produktionslager codes.
                                int LagerKode = 0;
                                LagerKode = (int)CurrentWo_TmpLine.LagerKode;

                                // One connection serves every read, delete, insert and update in
                                // this branch and is disposed when the block ends. Its adapter da
                                // is used for the TMP and lookup queries, and its connection cn
                                // for the row writes and the transaction updates.
                                using (DAL.db_conn temp_db_conn = new DAL.db_conn(Name))
                                {
                                    // Whether this line already has a batch TMP row decides the
                                    // path. With rows, the user is asked whether to keep the first
                                    // row's batch_no; with none, the user may create or choose one
                                    // batch.
                                    DataTable tmp_final_dt = DAL.db_batch_serie_func.get_SalesLine_batch_TMP(line_table_use_id, temp_db_conn.da);

                                    if (tmp_final_dt.Rows.Count > 0)
                                    {
                                        // Yes keeps everything as it is. Only No starts the
                                        // cleanup, which removes the recorded batch and serial
                                        // numbers so that a new one can be given through this
                                        // button.
                                        if (Landaro.Utilities.MessageBoxLandaroUtil.Show("Batchnummer", "Denne linje har [ " + tmp_final_dt.Rows[0]["batch_no"].ToString() + " ] batchnummer angivet!\n\nEr det rigtigt?\n\n- [Ja] Angivet batchnummer forbliver uændret!\n- [Nej] fjernes det aktuelle batchnummer, og der gives mulighed for at angive et nyt via dette menupunkt!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            try
                                            {
                                                Landaro.Utilities.LagerVareTyper Varetype = 0;
                                                Varetype = 0;
                                                Varetype = (Landaro.Utilities.LagerVareTyper)CurrentWo_TmpLine.Varetype;
                                                // The cleanup runs only for Inventory line types;
                                                // for any other type, answering No changes nothing.
                                                if (_fakturaLineTypes_current == Landaro.Utilities.FakturaLineTypes.Inventory)
                                                {
                                                    string VareNr = CurrentWo_TmpLine.VareNr;
                                                    // CompanyId holds the header's Id, which is matched
                                                    // against each record's purch_id below.
                                                    int CompanyId = CurrentWo_TmpHeader.Id;
                                                    line_table_use_id = CurrentWo_TmpLine.Id;

                                                    DataTable dt = new DataTable();
                                                    // Each batch TMP row with a positive
                                                    // inven_serie_no_id points to one inventory number
                                                    // record that has to be either deleted or given its
                                                    // quantity back.
                                                    dt = DAL.db_batch_serie_func.get_SalesLine_batch_TMP(line_table_use_id, temp_db_conn.da);
                                                    if (dt.Rows.Count > 0)
                                                    {
                                                        foreach (DataRow dr in dt.Rows)
                                                        {
                                                            int inven_serie_no_id = -1;
                                                            // A null or unparsable inven_serie_no_id leaves -1,
                                                            // and such rows are skipped.
                                                            if (dr["inven_serie_no_id"] != DBNull.Value) int.TryParse(dr["inven_serie_no_id"].ToString(), out inven_serie_no_id);
                                                            if (inven_serie_no_id > 0)
                                                            {
                                                                bool use_this_one = false;

                                                                DataTable dt_inven_serie = new DataTable();
                                                                dt_inven_serie = Landaro.DAL.db_batch_serie_func.get_inven_serie_no(inven_serie_no_id, temp_db_conn.da);
                                                                // Only a lookup that returns exactly one record is
                                                                // acted on; zero or several rows leave the record
                                                                // untouched.
                                                                if (dt_inven_serie.Rows.Count == 1)
                                                                {
                                                                    int PurchID = 0;
                                                                    int SalesID = 0;
                                                                    if (dt_inven_serie.Rows[0]["purch_id"] != DBNull.Value) int.TryParse(dt_inven_serie.Rows[0]["purch_id"].ToString(), out PurchID);
                                                                    if (dt_inven_serie.Rows[0]["sales_id"] != DBNull.Value) int.TryParse(dt_inven_serie.Rows[0]["sales_id"].ToString(), out SalesID);

                                                                    // A record counts as this line's own only when
                                                                    // sales_id equals the line Id and purch_id equals
                                                                    // the header Id, both positive. A null or zero on
                                                                    // either side means it is not treated as the line's
                                                                    // own.
                                                                    if (SalesID > 0 && PurchID > 0)
                                                                    {
                                                                        if (SalesID == line_table_use_id && PurchID == CompanyId) use_this_one = true;
                                                                    }

                                                                    if (use_this_one)
                                                                    {
                                                                        // A record that belongs to this line is deleted
                                                                        // outright by its id. DoDelete_WOC is given row
                                                                        // index 0, the only row in the table.
                                                                        int tmp_res = ToolLib.DbFunctionsAll.DoDelete_WOC(dt_inven_serie, 0, "id", temp_db_conn.cn);
                                                                    }
                                                                    else if (use_this_one == false)
                                                                    {
                                                                        // Otherwise the line's quantity is handed back to
                                                                        // the record. For example, rest_quantity 5 and
                                                                        // sales_quantity 3 with Antal 2 become 7 and 1; null
                                                                        // or unparsable quantities count as 0.
                                                                        decimal rest_quantity = 0.00M;
                                                                        decimal sales_quantity = 0.00M;
                                                                        if (dt_inven_serie.Rows[0]["rest_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_serie.Rows[0]["rest_quantity"].ToString(), out rest_quantity);
                                                                        if (dt_inven_serie.Rows[0]["sales_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_serie.Rows[0]["sales_quantity"].ToString(), out sales_quantity);

                                                                        dt_inven_serie.Rows[0]["rest_quantity"] = rest_quantity + CurrentWo_TmpLine.Antal;
                                                                        dt_inven_serie.Rows[0]["sales_quantity"] = sales_quantity - CurrentWo_TmpLine.Antal;
                                                                        dt_inven_serie.AcceptChanges();

                                                                        int tmp_res = ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_inven_serie, 0, 1, true, "id", temp_db_conn.cn);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // After every linked record is handled, all batch
                                                        // TMP rows for the line are deleted in one call.
                                                        Landaro.DAL.db_batch_serie_func.delete_SalesLine_batch_TMP_id(line_table_use_id, temp_db_conn.da);
                                                    }

                                                    DataTable dts_serie = new DataTable();
                                                    // Serial TMP rows go through the same per-record
                                                    // steps as the batch rows above. The one difference
                                                    // is how a record that is not this line's own gets
                                                    // restored.
                                                    dts_serie = Landaro.DAL.db_batch_serie_func.get_SalesLine_serie_TMP(line_table_use_id, temp_db_conn.da);
                                                    if (dts_serie.Rows.Count > 0)
                                                    {
                                                        foreach (DataRow dr in dts_serie.Rows)
                                                        {
                                                            int inven_serie_no_id = -1;
                                                            if (dr["inven_serie_no_id"] != DBNull.Value) int.TryParse(dr["inven_serie_no_id"].ToString(), out inven_serie_no_id);
                                                            if (inven_serie_no_id > 0)
                                                            {
                                                                bool use_this_one = false;

                                                                DataTable dt_inven_serie = new DataTable();
                                                                dt_inven_serie = Landaro.DAL.db_batch_serie_func.get_inven_serie_no(inven_serie_no_id, temp_db_conn.da);
                                                                if (dt_inven_serie.Rows.Count == 1)
                                                                {
                                                                    int PurchID = 0;
                                                                    int SalesID = 0;
                                                                    if (dt_inven_serie.Rows[0]["purch_id"] != DBNull.Value) int.TryParse(dt_inven_serie.Rows[0]["purch_id"].ToString(), out PurchID);
                                                                    if (dt_inven_serie.Rows[0]["sales_id"] != DBNull.Value) int.TryParse(dt_inven_serie.Rows[0]["sales_id"].ToString(), out SalesID);

                                                                    if (SalesID > 0 && PurchID > 0)
                                                                    {
                                                                        if (SalesID == line_table_use_id && PurchID == CompanyId) use_this_one = true;
                                                                    }

                                                                    if (use_this_one)
                                                                    {
                                                                        int tmp_res = ToolLib.DbFunctionsAll.DoDelete_WOC(dt_inven_serie, 0, "id", temp_db_conn.cn);
                                                                    }
                                                                    else if (use_this_one == false)
                                                                    {
                                                                        decimal rest_quantity = 0.00M;
                                                                        decimal sales_quantity = 0.00M;
                                                                        if (dt_inven_serie.Rows[0]["rest_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_serie.Rows[0]["rest_quantity"].ToString(), out rest_quantity);
                                                                        if (dt_inven_serie.Rows[0]["sales_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_serie.Rows[0]["sales_quantity"].ToString(), out sales_quantity);

                                                                        // A serial record that is not this line's own is
                                                                        // reset to rest_quantity 1 and sales_quantity 0,
                                                                        // regardless of the line's Antal.
                                                                        dt_inven_serie.Rows[0]["rest_quantity"] = 1.00M;
                                                                        dt_inven_serie.Rows[0]["sales_quantity"] = 0.00M;
                                                                        dt_inven_serie.AcceptChanges();

                                                                        int tmp_res = ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_inven_serie, 0, 1, true, "id", temp_db_conn.cn);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // Then all serial TMP rows for the line are deleted
                                                        // in one call.
                                                        Landaro.DAL.db_batch_serie_func.delete_SalesLine_serie_TMP_id(line_table_use_id, temp_db_conn.da);
                                                    }

                                                    // Opdater linjenr uden batchnr, serienr mm
                                                    CurrentWo_TmpLine.serial_number = "";
                                                    // Both numbers are blanked on the line before the
                                                    // save, and those empty values are what get written
                                                    // to the inventory transaction below.
                                                    CurrentWo_TmpLine.batch_number = "";

                                                    // The AfterCellUpdate handler is taken off
                                                    // grid_lines before SaveWorkOrderContext runs. It
                                                    // therefore cannot be raised by any cell change that
                                                    // happens during the save.
                                                    grid_lines.AfterCellUpdate -= new CellEventHandler(grid_lines_AfterCellUpdate);
                                                    try
                                                    {
                                                        SaveWorkOrderContext();

                                                        long identification_id = 0;
                                                        // A null identification_id, or one that does not
                                                        // parse, leaves 0, and then no inventory transaction
                                                        // is updated.
                                                        if (CurrentWo_TmpLine.identification_id != null) long.TryParse(CurrentWo_TmpLine.identification_id.ToString(), out identification_id);

                                                        // The transaction with this identification_id gets
                                                        // the line's serial and batch numbers, both empty at
                                                        // this point, over the same connection cn.
                                                        if (identification_id > 0) Landaro.DAL.db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(identification_id, CurrentWo_TmpLine.serial_number, CurrentWo_TmpLine.batch_number, temp_db_conn.cn);
                                                    }
                                                    catch (Exception ex1)
                                                    {
                                                        // A failed save is logged and reported to the user.
                                                        // The TMP deletions and record updates already made
                                                        // above are not reversed in this catch.
                                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved gemning af linje efter oprydning i batch/serie nummer på arbejdsordre " + CurrentWo_TmpLine.BilagsNr.ToString() + " linje id: " + CurrentWo_TmpLine.Id.ToString(), ex1, "");
                                                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Batch/Serie nummer", "Linjen kunne ikke gemmes!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                    // Reattached in every case because the catch above
                                                    // does not rethrow. Reattaching must stay outside the
                                                    // try, or a failure would leave the grid without its
                                                    // handler.
                                                    grid_lines.AfterCellUpdate += new CellEventHandler(grid_lines_AfterCellUpdate);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // Failures anywhere in the cleanup end here and are
                                                // only logged; the user sees no message for them.
                                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved sletning/oprydning i batch/serie nummer på salgsordre " + CurrentWo_TmpLine.BilagsNr.ToString() + " linje id: " + CurrentWo_TmpLine.Id.ToString(), ex, "");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The license is checked again, together with a non-empty
                                        // item number, before any batch is assigned.
                                        if (Landaro.Utilities.LicenseUtils.ModBatchSerie == true && CurrentWo_TmpLine.VareNr != "")
                                        {
                                            Landaro.Utilities.LagerVareTyper Varetype = 0;
                                            Varetype = 0;
                                            Varetype = (Landaro.Utilities.LagerVareTyper)CurrentWo_TmpLine.Varetype;
                                            // Assignment is offered only for Inventory line types
                                            // stored under the Lager or Produktionslager code. Any
                                            // other combination ends the click with no message.
                                            if (_fakturaLineTypes_current == Landaro.Utilities.FakturaLineTypes.Inventory && (LagerKode == (int)Landaro.Utilities.Lagerkoder.Lager || LagerKode == (int)Landaro.Utilities.Lagerkoder.Produktionslager))
                                            {
                                                string VareNr = CurrentWo_TmpLine.VareNr;
                                                string batch_nr = "";
                                                int CompanyId = CurrentWo_TmpHeader.Id;
                                                if (VareNr != "")
                                                {
                                                    // Under C# precedence, && binds before ||. The
                                                    // condition therefore reads (the batch code creates
                                                    // automatically AND the serial code is not
                                                    // Always_create_automatically) OR the serial code is
                                                    // Always_create_automatically. Only the batch code
                                                    // test on the next line decides whether a dialog
                                                    // opens.
                                                    if ((_item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Always_create_automatically || _item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Create_automatically_choose_or_create_manually) &&
                                                         _item_serie_no_code != Landaro.Utilities.LagerBatch_SerieNrkoder.Always_create_automatically ||
                                                         _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Always_create_automatically)
                                                    {
                                                        if (_item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Always_create_automatically || _item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Create_automatically_choose_or_create_manually)
                                                        {
                                                            DataTable dt_line = new DataTable();
                                                            dt_line = DAL.db_batch_serie_func.get_SalesLine_batch_TMP(line_table_use_id, temp_db_conn.da);
                                                            // A batch is added only when the line has no batch
                                                            // TMP row yet. dt_line, empty here, also serves as
                                                            // the schema for the row inserted later.
                                                            if (dt_line.Rows.Count == 0)
                                                            {
                                                                DataTable dtBatch = new DataTable();
                                                                // Existing batches are looked up by item number and
                                                                // the line's quantity. No rows lead to the create
                                                                // dialog; one or more lead to the choose dialog.
                                                                dtBatch = Landaro.DAL.db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales(VareNr, CurrentWo_TmpLine.Antal, temp_db_conn.da);
                                                                if (dtBatch.Rows.Count == 0)
                                                                {
                                                                    decimal ant = CurrentWo_TmpLine.Antal;
                                                                    // The global quantity is the line's Antal rounded up
                                                                    // to a whole number: banker's rounding first, then
                                                                    // one more if the result is still below Antal. For
                                                                    // example, 2.3 rounds to 2, which is below 2.3, so
                                                                    // it becomes 3; 2.5 also rounds to 2 and becomes 3;
                                                                    // 2.7 rounds to 3 and stays 3.
                                                                    Utilities.GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(ant, MidpointRounding.ToEven);

                                                                    if ((decimal)Utilities.GlobalVar.quantity_seriel_no_to_take < ant) Utilities.GlobalVar.quantity_seriel_no_to_take += 1;

                                                                    // The create form is built for one batch number of
                                                                    // quantity 1.00 sourced from Sales. It gets the line
                                                                    // Id, the header Id, the item number and the rounded
                                                                    // quantity, and is then handed a copy of the empty
                                                                    // dtBatch.
                                                                    Landaro.Functions.batch_serie_number_create f = new Landaro.Functions.batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type.Batch_no, 1.00M, line_table_use_id, CompanyId, Landaro.Utilities.inven_batch_or_seriel_no_from.Sales, true, VareNr, Utilities.GlobalVar.quantity_seriel_no_to_take, "");
                                                                    f._dt_batch_serie = dtBatch.Copy();
                                                                    f.Text = "Angiv (1) batch nummer";
                                                                    f.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                                    f.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";
                                                                    DialogResult dlg = f.ShowDialog();
                                                                    if (dlg == DialogResult.OK)
                                                                    {
                                                                        // The return value is read before the form is
                                                                        // disposed. A value of 0 or less means nothing was
                                                                        // created, and the line is left as it was.
                                                                        int _return_value_create = f._return_value_create;
                                                                        f.Dispose();

                                                                        if (_return_value_create > 0)
                                                                        {
                                                                            dtBatch = new DataTable();
                                                                            // The newly created batch is found by item number,
                                                                            // header Id and line Id, and only the first returned
                                                                            // row is used.
                                                                            dtBatch = Landaro.DAL.db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales_created(VareNr, CompanyId, line_table_use_id, temp_db_conn.da);
                                                                            if (dtBatch.Rows.Count > 0)
                                                                            {
                                                                                batch_nr = "";
                                                                                batch_nr = dtBatch.Rows[0]["batch_no"].ToString();
                                                                                int inven_batch_no_id = 0;
                                                                                int.TryParse(dtBatch.Rows[0]["id"].ToString(), out inven_batch_no_id);

                                                                                // Nothing is recorded unless both a non-empty batch
                                                                                // number and a positive id came back.
                                                                                if (batch_nr != "" && inven_batch_no_id > 0)
                                                                                {
                                                                                    //SalesLine_batch_TMP
                                                                                    DataRow dr = dt_line.NewRow();
                                                                                    // The TMP row stores GlobalVar.ActiveId as Company,
                                                                                    // the line Id, the batch number, the header Id, and
                                                                                    // the batch record's id in inven_serie_no_id.
                                                                                    dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                                                    dr["fak_line_id"] = line_table_use_id;
                                                                                    dr["batch_no"] = batch_nr;
                                                                                    dr["fak_table_id"] = CompanyId;
                                                                                    dr["inven_serie_no_id"] = inven_batch_no_id;
                                                                                    dt_line.Rows.Add(dr);
                                                                                    dt_line.AcceptChanges();
                                                                                    // DoInsert_WOC is given the index of the last row of
                                                                                    // dt_line, so the insert must follow the Rows.Add
                                                                                    // above.
                                                                                    int tmp_res = ToolLib.DbFunctionsAll.DoInsert_WOC(dt_line, dt_line.Rows.Count - 1, 1, true, temp_db_conn.cn);

                                                                                    // Opdater linjenr med batchnr
                                                                                    CurrentWo_TmpLine.batch_number = batch_nr;

                                                                                    // As in the cleanup, the grid handler is detached
                                                                                    // around the save. Here only the batch number is
                                                                                    // written to the inventory transaction.
                                                                                    grid_lines.AfterCellUpdate -= new CellEventHandler(grid_lines_AfterCellUpdate);
                                                                                    try
                                                                                    {
                                                                                        SaveWorkOrderContext();

                                                                                        long identification_id = 0;
                                                                                        if (CurrentWo_TmpLine.identification_id != null) long.TryParse(CurrentWo_TmpLine.identification_id.ToString(), out identification_id);

                                                                                        if (identification_id > 0) Landaro.DAL.db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(identification_id, CurrentWo_TmpLine.batch_number, temp_db_conn.cn);
                                                                                    }
                                                                                    catch (Exception ex)
                                                                                    {
                                                                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved gemning af linje med batch nummer på arbejdsordre " + CurrentWo_TmpLine.BilagsNr.ToString() + " linje id: " + CurrentWo_TmpLine.Id.ToString(), ex, "");
                                                                                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Batch", "Linjen kunne ikke gemmes!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                                    }
                                                                                    // Reattached after the catch, so a failed save still
                                                                                    // leaves the handler in place.
                                                                                    grid_lines.AfterCellUpdate += new CellEventHandler(grid_lines_AfterCellUpdate);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // A cancelled create dialog is disposed, and nothing
                                                                        // else changes.
                                                                        f.Dispose();
                                                                    }
                                                                }
                                                                else if (dtBatch.Rows.Count > 0)
                                                                {
                                                                    // Existing batches are offered for choice with
                                                                    // source Stock and quantity 1.00. The form gets its
                                                                    // own copy of dtBatch, and the original table stays
                                                                    // available for the quantity update below.
                                                                    Landaro.Functions.batch_serie_number_create f = new Landaro.Functions.batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type.Batch_no, 1.00M, line_table_use_id, CompanyId, Landaro.Utilities.inven_batch_or_seriel_no_from.Stock);
                                                                    f._dt_batch_serie = dtBatch.Copy();
                                                                    f.Text = "Vælg (1) batch nummer";
                                                                    f.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                                    f.l_angiv_batch_or_serie_max_info.Text = "";
                                                                    DialogResult dlg = f.ShowDialog();
                                                                    if (dlg == DialogResult.OK)
                                                                    {
                                                                        // The choice is taken from the grid's active row.
                                                                        // With no active row, the form is disposed and
                                                                        // nothing is recorded.
                                                                        if (f.grid_batch_serie_no.ActiveRow != null)
                                                                        {
                                                                            // When MasterInfo.MasterStatus is set, the chosen
                                                                            // batch_no is first shown in a plain message box.
                                                                            if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus) MessageBox.Show(f.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString());

                                                                            batch_nr = "";
                                                                            batch_nr = f.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString();
                                                                            int inven_batch_no_id = 0;
                                                                            // The id is parsed from the grid cell's text. An
                                                                            // unparsable value leaves 0 and stops the insert
                                                                            // below.
                                                                            int.TryParse(f.grid_batch_serie_no.ActiveRow.Cells["id"].Value.ToString(), out inven_batch_no_id);
                                                                            // The form is disposed right after the grid values
                                                                            // are copied out, because nothing later reads it.
                                                                            f.Dispose();
                                                                            if (batch_nr != "" && inven_batch_no_id > 0)
                                                                            {
                                                                                //SalesLine_batch_TMP
                                                                                DataRow dr = dt_line.NewRow();
                                                                                dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                                                dr["fak_line_id"] = line_table_use_id;
                                                                                dr["batch_no"] = batch_nr;
                                                                                dr["fak_table_id"] = CompanyId;
                                                                                dr["inven_serie_no_id"] = inven_batch_no_id;
                                                                                dt_line.Rows.Add(dr);
                                                                                dt_line.AcceptChanges();
                                                                                int tmp_res = ToolLib.DbFunctionsAll.DoInsert_WOC(dt_line, dt_line.Rows.Count - 1, 1, true, temp_db_conn.cn);

                                                                                // Opdater linjenr med batchnr
                                                                                CurrentWo_TmpLine.batch_number = batch_nr;

                                                                                // line_saved becomes true only when the save and the
                                                                                // transaction update finish without an exception,
                                                                                // and the batch quantities are changed only then.
                                                                                bool line_saved = false;
                                                                                grid_lines.AfterCellUpdate -= new CellEventHandler(grid_lines_AfterCellUpdate);
                                                                                try
                                                                                {
                                                                                    SaveWorkOrderContext();

                                                                                    long identification_id = 0;
                                                                                    if (CurrentWo_TmpLine.identification_id != null) long.TryParse(CurrentWo_TmpLine.identification_id.ToString(), out identification_id);

                                                                                    if (identification_id > 0) Landaro.DAL.db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(identification_id, CurrentWo_TmpLine.batch_number, temp_db_conn.cn);
                                                                                    line_saved = true;
                                                                                }
                                                                                catch (Exception ex)
                                                                                {
                                                                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved gemning af linje med batch nummer på arbejdsordre " + CurrentWo_TmpLine.BilagsNr.ToString() + " linje id: " + CurrentWo_TmpLine.Id.ToString(), ex, "");
                                                                                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Batch", "Linjen kunne ikke gemmes!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                                }
                                                                                grid_lines.AfterCellUpdate += new CellEventHandler(grid_lines_AfterCellUpdate);

                                                                                // Opdater restantal og salgsantal på batchnr
                                                                                int index_current = -1;
                                                                                // The chosen batch is located in dtBatch by id
                                                                                // through a filter expression. If it is not found
                                                                                // there, no quantity is changed.
                                                                                DataRow[] dr_e = dtBatch.Select("id='" + inven_batch_no_id + "'");
                                                                                if (line_saved && dr_e.Count() > 0)
                                                                                {
                                                                                    index_current = dtBatch.Rows.IndexOf(dr_e[0]);
                                                                                    if (index_current >= 0)
                                                                                    {
                                                                                        decimal rest_quantity = 0.00M;
                                                                                        decimal sales_quantity = 0.00M;

                                                                                        if (dtBatch.Rows[index_current]["rest_quantity"] != DBNull.Value) decimal.TryParse(dtBatch.Rows[index_current]["rest_quantity"].ToString(), out rest_quantity);
                                                                                        if (dtBatch.Rows[index_current]["sales_quantity"] != DBNull.Value) decimal.TryParse(dtBatch.Rows[index_current]["sales_quantity"].ToString(), out sales_quantity);

                                                                                        // The line's quantity moves from rest to sold on the
                                                                                        // chosen batch. For example, rest_quantity 10 and
                                                                                        // sales_quantity 0 with Antal 4 become 6 and 4; null
                                                                                        // or unparsable values count as 0.
                                                                                        dtBatch.Rows[index_current]["rest_quantity"] = rest_quantity - CurrentWo_TmpLine.Antal;
                                                                                        dtBatch.Rows[index_current]["sales_quantity"] = sales_quantity + CurrentWo_TmpLine.Antal;
                                                                                        dtBatch.AcceptChanges();
                                                                                        // Only the row at index_current is written back,
                                                                                        // keyed on id, and tmp_res from the insert is reused
                                                                                        // for the result.
                                                                                        tmp_res = ToolLib.DbFunctionsAll.DoUpdate_WOC(dtBatch, index_current, 1, true, "id", temp_db_conn.cn);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            f.Dispose();
                                                                        }
                                                                    }
                                                                    else if (dlg != DialogResult.OK)
                                                                    {
                                                                        f.Dispose();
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
                            else
                            {
                                Landaro.Utilities.MessageBoxLandaroUtil.Show("Batch", "Denne linje/vare skal ikke have angivet batch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }

                }
            }
        }
    }
}
