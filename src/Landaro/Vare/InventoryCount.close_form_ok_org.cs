/*
 * Builds the lines for a stock count and later turns the counted lines into a stock journal.
 * close_form_ok_org checks that a location or the "without location" option is set, and lets the
 * user regroup the products in a query form. It then loads the active company's temporary sales,
 * purchase, directory and production rows once, and passes each product together with those lists
 * to module_functions.create_inven_reg_counting. The counters returned by ref are summed into one
 * message. btn_book_Click asks for a posting date, and within a tracked transaction inserts a
 * journal header plus one entry per grid row marked "Opdateret". It then commits, deletes the
 * count and closes the form. The other handlers lay out and print grids, hold back the Delete key
 * and pick a file name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using GlobalCacheAll;
using Landaro.Utilities.Loader;
using ToolLib;
using Z.BulkOperations;
using System.Data.OleDb;

namespace Landaro.Vare
{
    public partial class InventoryCount : Form
    {
        /// <summary>
        /// Runs when the product selection is confirmed. Every outcome, whether a validation error,
        /// a cancelled query, success, a data error or no products, is collected as text in message
        /// and shown once at the end.
        /// </summary>
        private void close_form_ok_org()
        {
            // The wait form is opened first and is closed and disposed at the end of the method,
            // after any message has been shown.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Samler Data... ");
            bool _flag = false;
            // Each branch below appends to this text instead of showing its own box. The box at
            // the end appears only when something was appended.
            string message = "";

            // With no location chosen and "Hent vare uden lokation" unticked, only the error text
            // is added. Nothing is deleted or created.
            if (list_location_ids.Count() <= 0 && !cbx_without_location)
                message += "Der mangler at blive valgt mindest en lokation " + Environment.NewLine + "eller flueben skal være sat i \"Hent vare uden lokation\"!";
            else
            {
                bool _flag_to_continue = false;
                // When a draft is to be restored over existing data, the stored count is deleted
                // once the product selection is confirmed, so the new lines do not mix with the old ones.
                if (ugb_existing_data_Enabled == true && cb_restore_draft == true)
                {
                    _flag_to_continue = true;
                }
                else
                    _flag_to_continue = true;

                if (_flag_to_continue)
                {
                    // These counters collect the per-product results. _sw and str_status are
                    // passed by ref to create_inven_reg_counting. _sw stays null unless that call
                    // sets it, and the check after the loop uses it to decide whether to mention
                    // the error log file.
                    string str_status = "";
                    int cnt_used = 0;
                    int cnt_qty_total = 0;
                    int cnt_counting_lines = 0;
                    StreamWriter _sw = null;
                    int cnt_total = 0;

                    // A null or empty product list skips all database work and goes to the "no
                    // products found" text.
                    if (list_products != null && list_products.Count > 0)
                    {
                        // The dialog gets the current products as its first list and an empty
                        // second list. On OK, whatever the dialog leaves in list_2 becomes the
                        // product list. Any other result stops here, before the stored count is
                        // deleted.
                        if (cb_Select_from_Query)
                        {
                            QueryForm_list qf = new QueryForm_list("VareNr");
                            qf.list_1 = list_products;
                            qf.list_2 = new List<Utilities.EF.Vare>();
                            qf.Name = "Vare aktiv/inaktiv";
                            qf.lbl_list1.Text = "Aktive vare";
                            qf.lbl_list2.Text = "Inaktive vare";
                            System.Windows.Forms.DialogResult dr = qf.ShowDialog();
                            if (dr == System.Windows.Forms.DialogResult.OK)
                            {
                                list_products = qf.list_2;
                                _flag_to_continue = true;
                            }
                            else
                                _flag_to_continue = false;
                        }

                        if (_flag_to_continue)
                        {
                            if (ugb_existing_data_Enabled == true && cb_restore_draft == true)
                            {
                                using (var db = new DAL.db_conn())
                                {
                                    db_inven_counting_func.delete_inven_count(db.da, db.cn);
                                }
                            }
                            try
                            {
                                // Holds the product numbers handled since the last batch reset,
                                // each prefixed by " | ". It is attached to the error log so a
                                // failure can be traced to the products of the current batch.
                                string item_no_info = "";
                                try
                                {
                                    int cnt = 0;
                                    int cnt_commit = 0;
                                    // list_products.Count() / 10 is integer division before the
                                    // conversion. For 25 products this gives 2, and rounding
                                    // leaves it at 2. For fewer than 10 products it gives 0, so
                                    // the batch check below passes after every product.
                                    double tot_commit = Math.Round(Convert.ToDouble(list_products.Count() / 10), 0, MidpointRounding.AwayFromZero);
                                    // Starts at the full product count and is reduced by each
                                    // finished batch in the check at the end of the loop.
                                    int total_no_of_counting_lines = list_products.Count();


                                    // The temporary header and line rows of four databases are
                                    // read once for the active company. ToList materialises them
                                    // before each context is disposed, so the lists stay usable
                                    // for every product in the loop after the using blocks end.
                                    List<FAKHVD_TMP> fakhvd_tmp_list = new List<FAKHVD_TMP>();
                                    List<FAKLIN_TMP> faklin_tmp_list = new List<FAKLIN_TMP>();
                                    using (var sal_db = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                    {
                                        fakhvd_tmp_list = sal_db.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                        faklin_tmp_list = sal_db.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }

                                    List<PurchTable_TMP> purchtable_tmp_list = new List<PurchTable_TMP>();
                                    List<PurchLine_TMP> purchline_tmp_list = new List<PurchLine_TMP>();
                                    using (var pur_db = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                                    {
                                        purchtable_tmp_list = pur_db.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                        purchline_tmp_list = pur_db.PurchLine_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }

                                    List<OPGHVD_TMP> opghvd_tmp_list = new List<OPGHVD_TMP>();
                                    List<OPGLIN_TMP> opglin_tmp_list = new List<OPGLIN_TMP>();
                                    using (var standir_db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                    {
                                        opghvd_tmp_list = standir_db.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                        opglin_tmp_list = standir_db.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }

                                    List<mps_table_tmp> mps_table_tmp_list = new List<mps_table_tmp>();
                                    List<mps_line_tmp> mps_line_tmp_list = new List<mps_line_tmp>();
                                    using (var prod_db = new LandaroProductionEntities(EF_Tools.ChangeConnStr("LandaroProductionEntities")))
                                    {
                                        mps_table_tmp_list = prod_db.mps_table_tmp.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                        mps_line_tmp_list = prod_db.mps_line_tmp.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }


                                    // For each product, create_inven_reg_counting decides whether
                                    // count lines are made. Only when it returns true are its ref
                                    // results added to the totals.
                                    foreach (Utilities.EF.Vare vare in list_products)
                                    {
                                        // These per-product values are reset on each pass, so ref
                                        // results from the previous product cannot carry over into
                                        // this one's totals.
                                        int qty_decimals = 0;
                                        int cnt_commit_lines = 0;
                                        int cnt_commit_qty_total = 0;
                                        item_no_info += " | " + vare.VareNr;
                                        // Besides the product, the call gets the shared count
                                        // lists, the chosen location ids, the calculation settings
                                        // table and the draft and without-location flags. It also
                                        // gets all eight temporary lists loaded above.
                                        if (module_functions.create_inven_reg_counting(list_invenSum, list_inven_counting, vare,
                                            int_list_location_ids, _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"],
                                                cb_update_draft, cbx_without_location,
                                                    ref cnt_commit_qty_total, ref cnt_commit_lines, ref qty_decimals, ref str_status, ref _sw, fakhvd_tmp_list, faklin_tmp_list, purchtable_tmp_list, purchline_tmp_list, opghvd_tmp_list, opglin_tmp_list, mps_table_tmp_list, mps_line_tmp_list))
                                        {
                                            // qty_decimals is summed into cnt_total, which the
                                            // message reports as products reviewed.
                                            // cnt_commit_qty_total feeds the number of count lines
                                            // created.
                                            cnt_total = cnt_total + qty_decimals;
                                            cnt_counting_lines++;
                                            cnt_used += cnt_commit_lines;
                                            cnt_qty_total += cnt_commit_qty_total;
                                            cnt++;
                                        }
                                        // Runs after every product, but cnt rises only on
                                        // successful products. Example with 25 products and
                                        // tot_commit 2: each second success resets cnt and clears
                                        // item_no_info, and the counters are lowered by 2.
                                        if (cnt >= tot_commit)
                                        {
                                            cnt_commit++;
                                            total_no_of_counting_lines = total_no_of_counting_lines - cnt;
                                            cnt = 0;
                                            item_no_info = "";
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The log entry name is the current time with "/" and spaces
                                    // turned into "_" and ":" removed. The context text names the
                                    // form and step, and the product numbers of the current batch
                                    // are appended.
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenGetStockList_promt.cs close_form_ok (#submit_changes(dc_inventories))", ex, "Product: " + item_no_info);
                                    // The rethrow sends the error on to the outer catch, which
                                    // sets the failure text instead of the totals.
                                    throw;
                                }

                                // The totals are only reported when the outer block did not fail.
                                // Errors inside the product loop are logged and then passed on
                                // to the outer catch.
                                message += "Vareudvælgelse er fuldført!\n\nAntal vare -gennemgået: [" + cnt_total.ToString() + "] " +
                                    "\nAntal lokationer -gennemgået: [" + list_location_ids.Count().ToString() + "] " +
                                    "\nAntal optællingslinjer oprettet: [" + cnt_qty_total.ToString() + "]";
                                _flag = true;
                            }
                            catch
                            {
                                // This catch takes any exception from the loading or the loop. The
                                // user sees only the short data-error text, and the details are in
                                // the log written by the inner catch.
                                message += "Vareudvælgelse fejlede! [Datafejl]";
                            }
                        }
                    }
                    else
                    {
                        // A blank line separates this text from anything already in message.
                        if (!String.IsNullOrEmpty(message))
                            message += "\n\n";

                        // Also reached when the query dialog is not used and the product list was
                        // empty from the start.
                        message += "Der blev ikke fundet nogen produkter" + Environment.NewLine +
                                        "Prøv igen med andre indstillinger.";
                    }
                    
                    // Added after any outcome of the product loop, as long as
                    // create_inven_reg_counting opened a writer. The path is the application path,
                    // then "log", then the configured folder and file name with ".txt".
                    if (_sw != null)
                    {
                        message += "\n\n";
                        message += "***** O.B.S. *****\n";
                        message += "!! Fejl logfil " + GlobalCache.Instance._appPath + @"log\" + GlobalVar.log_folder_inven_calc + @"\" + GlobalVar.log_file_inven_calc + ".txt oprettet!\n";
                        message += "***** O.B.S. *****\n";
                    }

                }
            }
            
            // Nothing is shown when no branch added text.
            if (message != "")
                LandaroMessageBox.Show(message, "Vareudvælgelse!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            _runWaitForm.CloseWaitForm();
            _runWaitForm.Dispose();
        }


        /*********************************************************************
        Bogfoering
        *********************************************************************/
        private void btn_book_Click(object sender, EventArgs e)
        {
            // Posting turns the counted lines into a stock journal and deletes this count, so the
            // user must confirm first.
            if (LandaroMessageBox.Show("Er du sikker på at du vil bogføre de optalte linjer?\n\n" +
                "Optalte linjer dannes i en lagerkladde, og denne optællingskladde slettes!", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                GlobalFormLib.SelectToDate selDate = new GlobalFormLib.SelectToDate();
                selDate.dtpList_date.DateTime = DateTime.Today;
                selDate.dtpList_date.ReadOnly = false;
                selDate.dtpList_date.Focus();
                selDate.dtpList_date.SelectAll();
                selDate.ultraLabel1.Text = "Tast/Vælg " + "Bogføringsdato";
                DialogResult dr_result = selDate.ShowDialog();
                // The date is read before the dialog is disposed, even on cancel. Only an OK
                // result continues with the posting.
                _bogforDate = selDate.dtpList_date.DateTime;
                selDate.Dispose();
                if (dr_result == DialogResult.OK)
                {
                    // The form stays disabled during posting and is enabled again either after the
                    // commit or in the catch.
                    this.Enabled = false;

                    int _lineCount = 0;
                    bool _createPostNr = false;
                    using (DAL.db_conn _dcConn = new DAL.db_conn())
                    {
                        // Both tables are fetched by id 0 and then cleared, so only their column
                        // layout is kept for building new rows.
                        _dtInvenJourName = DAL.db_inven_journal_func.get_inven_journal_name_by_id(_dcConn.da, 0);
                        _dtInvenJourName.Clear();
                        _dtInvenJourEntries = DAL.db_inven_jour_entries_func.get_inven_jour_entries_by_id(_dcConn.da, 0);
                        _dtInvenJourEntries.Clear();
                    }

                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Bogføring.. [ Vareoptælling ]..");

                    // The journal name combines the current user, the time and today's date. It is
                    // also used as the caption of the result box.
                    string _sJorNavn = "Optælling (" + GlobalVar._CurrentUser + ") " + DateTime.Now.ToLongTimeString() + " [" + DateTime.Today.ToShortDateString() + "]";
                    bool _committed = false;

                    try
                    {
                        // The inserts below are given GlobalVar.sqlTransactiontrackingConnection
                        // and GlobalVar.Transaction. The catch calls RollBackTracking when the
                        // commit has not been reached.
                        DBTransactionTracking.StartTracking();
                        // One voucher number from the "Lager" number series is drawn per posting
                        // and written as annex_no on every entry line.
                        BogfBilagsNr = DAL.db_no_serie_func.NummerSerie_Next_No_TA(GlobalVar.ActiveId, "Lager", "Lager");

                        // Opret Kthoved 
                        DataRow dr_Inven_name = _dtInvenJourName.NewRow();
                        // The header starts unused and not kept, with no last booked date and an
                        // annex range of 1 to 99999 starting at 1.
                        dr_Inven_name["Company"] = GlobalVar.ActiveId;
                        dr_Inven_name["JourName"] = _sJorNavn;
                        dr_Inven_name["UserName"] = "";
                        dr_Inven_name["InUse"] = false;
                        dr_Inven_name["Keep"] = false;
                        dr_Inven_name["LastBookedDate"] = DBNull.Value;
                        dr_Inven_name["Auto_F5"] = false;
                        dr_Inven_name["annex_no_current"] = 1;
                        dr_Inven_name["annex_no_min"] = 1;
                        dr_Inven_name["annex_no_max"] = 99999;
                        dr_Inven_name["unique_guid_tmp"] = "";
                        dr_Inven_name["data_In"] = false;
                        _dtInvenJourName.Rows.Add(dr_Inven_name);
                        _dtInvenJourName.AcceptChanges();
                        // The row index passed is Rows.Count - 1, the row just added, with a count
                        // of 1. The same pattern is used for each entry line.
                        DbFunctionsAll.DoInsertTA(_dtInvenJourName, (_dtInvenJourName.Rows.Count - 1), 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                        // Hent InvenJourID 
                        int _invenJourId = 0;

                        DB_ToolBox db = new DB_ToolBox();
                        // The header's new id is read back from the table identity as text. If it
                        // does not parse, _invenJourId stays 0, no lines are inserted, and the
                        // header alone is committed with a line count of 0.
                        string s = db.GetIdentityFromTable("InvenJourName");

                        int.TryParse(s, out _invenJourId);

                        // Indlaes kladdelinjer til Inventory Journal Entries (InvenJourDtl)
                        if (_invenJourId > 0)
                        {
                            int _lineNo = 1;
                            int _BillNo = 0;
                            string _itemNo = "";
                            // new decimal(0, 0, 0, false, 2) is 0.00, a zero with two decimal
                            // places.
                            decimal _qty = new decimal(0, 0, 0, false, 2);
                            decimal _CostPrice = new decimal(0, 0, 0, false, 2);
                            int _locationId = 0;

                            int i = 0;
                            // Only rows whose Opdateret cell is true become journal lines. The
                            // cast needs that cell to hold a bool.
                            foreach (UltraGridRow row in gridVare.Rows)
                            {
                                if ((bool)row.Cells["Opdateret"].Value)
                                {
                                    // i counts only included rows, while the progress shows it
                                    // against the total number of grid rows.
                                    wait_form.set_counter(i++, gridVare.Rows.Count, ref _runWaitForm, "Lagerkladde linje (", ")");

                                    _itemNo = row.Cells["VareNr"].Value.ToString();
                                    _qty = new decimal(100, 0, 0, false, 2);
                                    // The journal quantity is the grid's Diff value. If the text
                                    // does not parse, TryParse leaves 0, and likewise for the cost
                                    // price and the location.
                                    decimal.TryParse(row.Cells["Diff"].Value.ToString(), out _qty);
                                    _CostPrice = new decimal(0, 0, 0, false, 2);
                                    decimal.TryParse(row.Cells["KostPris"].Value.ToString(), out _CostPrice);
                                    _locationId = 0;
                                    int.TryParse(row.Cells["Lokation"].Value.ToString(), out _locationId);

                                    // Line numbers run 1, 2, 3 and so on in grid order over the
                                    // included rows only.
                                    _BillNo++;

                                    DataRow dr = _dtInvenJourEntries.NewRow();

                                    dr["Company"] = GlobalVar.ActiveId;
                                    // Ties each line to the header inserted above within the same
                                    // transaction.
                                    dr["inven_jour_id"] = _invenJourId;
                                    dr["line_number"] = _BillNo;
                                    dr["dato"] = _bogforDate;
                                    dr["line_type"] = (int)Utilities.EF.line_type.InvenJournal;
                                    dr["annex_no"] = BogfBilagsNr;
                                    dr["item_number"] = _itemNo;
                                    dr["posting_text"] = "Optælling " + _bogforDate.ToString();
                                    dr["quantity"] = _qty;
                                    dr["location_id"] = _locationId;
                                    dr["amount"] = _CostPrice;
                                    dr["currency"] = GlobalVar.ActiveStdValuta;
                                    // new decimal(10000, 0, 0, false, 2) is 100.00.
                                    dr["exchange_rate"] = new decimal(10000, 0, 0, false, 2);
                                    dr["vat_code"] = Landaro.Parameters.finance_settings.default_sales_vat;
                                    dr["vat_amount"] = new decimal(0, 0, 0, false, 2);
                                    // The total is quantity times cost price. Example: Diff -3 and
                                    // KostPris 12.50 give -37.50. A zero quantity gives 0.00.
                                    dr["amount_total"] = _qty != new decimal(0, 0, 0, false, 2) ? _qty * _CostPrice : new decimal(0, 0, 0, false, 2);
                                    // Source and target location are the same, since a count
                                    // changes stock within one location.
                                    dr["location_to_id"] = _locationId;
                                    dr["force_location"] = false;
                                    
                                    _dtInvenJourEntries.Rows.Add(dr);
                                    _dtInvenJourEntries.AcceptChanges();
                                    DbFunctionsAll.DoInsertTA(_dtInvenJourEntries, (_dtInvenJourEntries.Rows.Count - 1), 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                    _lineCount++;
                                }
                            }
                        }

                        // _committed is set right after the commit, so an error in the later
                        // message, delete or refresh does not roll back. It also stops the catch
                        // from closing the already disposed wait form again.
                        DBTransactionTracking.CommitTransAction();
                        _committed = true;
                        this.Enabled = true;
                        _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        LandaroMessageBox.Show("Optællingkladde er dannet, med " + _lineCount.ToString() + " linjer!" + Environment.NewLine + "Gå til Lagerkladder for at bogføre Optællingskladden!", _sJorNavn, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Only after a successful commit is the stored count deleted. The grid is
                        // then refreshed and the form closed.
                        using (DAL.db_conn _dcConn = new DAL.db_conn())
                        {
                            db_inven_counting_func.delete_inven_count(_dcConn.da, _dcConn.cn);

                            RefreshGrid(_dcConn.da);
                            Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure before the commit the wait form is closed and the transaction
                        // is rolled back. The form is then enabled again and the error is shown.
                        if (!_committed)
                        {
                            _runWaitForm.SetLoaderText("Loading.. [ 'Fejl' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            DBTransactionTracking.RollBackTracking();
                        }
                        // The form is enabled again in either case so the user can retry or leave.
                        this.Enabled = true;
                        LandaroMessageBox.Show(ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// All columns are hidden first. Then exactly five are shown in positions 1 to 5, all
        /// read-only.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            UltraGridBand band = e.Layout.Bands[0];
            // Each column is hidden and in turn assigned to GridFilter.@default.
            for (int col = 0; col <= (band.Columns.Count - 1); col++)
            {
                band.Columns[col].Hidden = true;
                GridFilter.@default = band.Columns[col];
            }

            i += 1;
            band.Columns["Type"].Header.Caption = "Type";
            band.Columns["Type"].Width = 25;
            band.Columns["Type"].Header.VisiblePosition = i;
            band.Columns["Type"].Hidden = false;
            band.Columns["Type"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Type"].CellActivation = Activation.NoEdit;

            i += 1;
            band.Columns["Barcode"].Header.Caption = "Barcode";
            band.Columns["Barcode"].Width = 200;
            band.Columns["Barcode"].Header.VisiblePosition = i;
            band.Columns["Barcode"].Hidden = false;
            band.Columns["Barcode"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Barcode"].CellActivation = Activation.NoEdit;

            i += 1;
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 100;
            band.Columns["Antal"].Header.VisiblePosition = i;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].Format = "#,##0.00";
            band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Antal"].CellActivation = Activation.NoEdit;

            i += 1;
            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Width = 75;
            band.Columns["Dato"].Header.VisiblePosition = i;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Dato"].CellActivation = Activation.NoEdit;

            i += 1;
            band.Columns["Tid"].Header.Caption = "Tid";
            band.Columns["Tid"].Width = 75;
            band.Columns["Tid"].Header.VisiblePosition = i;
            band.Columns["Tid"].Hidden = false;
            band.Columns["Tid"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Tid"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Tid"].CellActivation = Activation.NoEdit;

            // Extended selection together with row-select on click lets the user mark several
            // whole rows.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Applies the shared grid settings to ultraGrid1 with three options switched on.
            ultragrid.set_grid_override_settings(ultraGrid1, true, true, true);
        }

        private void ultraGrid1_InitializePrint(object sender, CancelablePrintEventArgs e)
        {
            // The page header shows the chosen file name, bold and centred.
            e.DefaultLogicalPageLayoutInfo.PageHeader = tbFileName.Text;
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10;

            // The footer shows the print date in long form and the time.
            e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. " + System.DateTime.Today.ToLongDateString() + " " + System.DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8;

            // Prints in landscape, scaled so all columns fit the width of one page.
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        private void ultraGrid1_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        {
            // The preview is set to landscape, as the actual print is.
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            // The width is scaled to one page in the preview as well.
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// Marking Delete as handled when a real row is active stops the grid's own handling of the
        /// key, so rows cannot be deleted from the keyboard.
        /// </summary>
        private void ultraGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                if (ultraGrid1.ActiveRow != null)
                    if (!(ultraGrid1.ActiveRow.Index == -1))
                        e.Handled = true;
        }

        /// <summary>
        /// The drop-down shows only the name and remark columns and allows one row to be chosen at
        /// a time.
        /// </summary>
        private void cbLevValgt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            cbLevValgt.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbLevValgt.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cbLevValgt.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand band = e.Layout.Bands[0];
            // Every column is hidden and assigned to GridFilter.@default before the two visible
            // ones are set up.
            for (int col = 0; col <= (band.Columns.Count - 1); col++)
            {
                band.Columns[col].Hidden = true;
                GridFilter.@default = band.Columns[col];
            }

            i += 1;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 120;
            band.Columns["Name"].Header.VisiblePosition = i;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            i += 1;
            band.Columns["Text"].Header.Caption = "Bemærkninger";
            band.Columns["Text"].Width = 161;
            band.Columns["Text"].Header.VisiblePosition = i;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = HAlign.Left;
        }

        /// <summary>
        /// The text box changes only on OK. Cancel keeps the previous file name, and the dialog is
        /// disposed by the using block.
        /// </summary>
        private void buLoadFileName_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog diag = new OpenFileDialog())
            {
                if (diag.ShowDialog(this) == DialogResult.OK)
                    tbFileName.Text = diag.FileName;
            }
        }

        /// <summary>
        /// Disposes the designer components when disposing is true, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
