/*
 * Builds a stock-count draft, loads scanner counts into it and turns the counted lines into an
 * inventory journal. close_form_ok checks the location choice and can clear the existing draft. It
 * then loads the company's temporary sales, purchase, standard and production lines once and
 * passes them, with each selected product, to a shared helper that creates the count lines.
 * ReadInventoryFileTest parses a comma-separated scanner file, adds each scanned quantity to the
 * matching count row and shows the scans that matched no item; button2_Click gives it the file
 * path from the stored setup. btn_book_Click writes one journal header and one entry per updated
 * grid row inside one tracked transaction, then deletes the count draft and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Reports;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using ToolLib;

namespace Landaro.Vare
{
    public partial class InventoryCount_old : Form
    {
        /// <summary>
        /// Runs the product selection. It shows a wait form, checks the location choice, creates
        /// count lines for each product and gathers all results into one message shown at the end.
        /// The wait form is closed and disposed on every path that returns normally.
        /// </summary>
        private void close_form_ok()
        {
            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Samler Data... ");

            bool ok_no = false;
            string message = "";

            // With no location ids and the without-location flag off, only the validation message
            // is built and nothing is read or written.
            if (list_location_ids.Count() <= 0 && !cbx_without_location)
                message += "Der mangler at blive valgt mindest en lokation " + Environment.NewLine + "eller flueben skal være sat i \"Hent vare uden lokation\"!";
            else
            {
                bool ok_yes = false;
                // Existing count data is deleted only when the existing-data group is enabled and
                // the restore-draft box is checked. In every other case the run continues without
                // touching the stored draft.
                if (ugb_existing_data_Enabled && cb_restore_draft)
                {
                    using (Landaro.DAL.db_conn d = new Landaro.DAL.db_conn())
                    {
                        Landaro.DAL.db_inven_counting_func.delete_inven_count(d.da, d.cn);
                        ok_yes = true;
                    }
                }
                else
                    ok_yes = true;

                if (ok_yes)
                {

                    string log_file = "";

                    int antal_vare = 0;
                    int antal_vare_loc_lin = 0;
                    int antal_opt_linier = 0;
                    int total_vare = 0;

                    System.IO.StreamWriter sw = null;

                    // A null or empty product list skips all creation and produces the "no
                    // products found" message instead.
                    if (list_products != null && list_products.Count > 0)
                    {
                        // The query form receives the products as its first list and an empty
                        // second list. On OK, the second list replaces list_products, so only the
                        // products the user moved across are processed. Any other dialog result
                        // stops the run, and no message is shown.
                        if (cb_Select_from_Query)
                        {
                            QueryForm_list frm_query = new QueryForm_list("VareNr", true, false);
                            frm_query.list_1 = list_products;
                            frm_query.list_2 = new List<Landaro.Utilities.EF.Vare>();
                            frm_query.Name = "Vare aktiv/inaktiv";
                            frm_query.lbl_list1.Text = "Aktive vare";
                            frm_query.lbl_list2.Text = "Inaktive vare";
                            DialogResult drs = frm_query.ShowDialog();
                            if (drs == DialogResult.OK)
                            {
                                list_products = frm_query.list_2;
                                ok_yes = true;
                            }
                            else
                                ok_yes = false;
                        }

                        if (ok_yes)
                        {
                            // The outer try turns any failure from the inner block into the
                            // data-error message, after the inner catch has logged it and
                            // rethrown.
                            try
                            {
                                string s = "";
                                try
                                {
                                    int antalVarereg = 0;
                                    int antalWhile = 0;
                                    // Batch size for the progress bookkeeping. Count() / 10 is
                                    // integer division done before rounding: 25 products give 2,
                                    // and 9 products give 0, in which case the batch check below
                                    // fires after every product.
                                    double whileSteps = Math.Round((double)(list_products.Count() / 10), 0, MidpointRounding.AwayFromZero);
                                    int varTotalReg = (int)list_products.Count();

                                    // The temporary sales, purchase, standard-directory and
                                    // production headers and lines for the active company are each
                                    // read once, in their own context. The same in-memory lists
                                    // are then passed to every helper call in the loop.
                                    List<Landaro.Utilities.EF.FAKHVD_TMP> salesHeaders = new List<Landaro.Utilities.EF.FAKHVD_TMP>();
                                    List<Landaro.Utilities.EF.FAKLIN_TMP> salesLines = new List<Landaro.Utilities.EF.FAKLIN_TMP>();
                                    using (Landaro.Utilities.EF.LandaroSalesOrdersEntities dbEntity = new Landaro.Utilities.EF.LandaroSalesOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                    {
                                        salesHeaders = dbEntity.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                        salesLines = dbEntity.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }

                                    List<Landaro.Utilities.EF.PurchTable_TMP> purchHeaders = new List<Landaro.Utilities.EF.PurchTable_TMP>();
                                    List<Landaro.Utilities.EF.PurchLine_TMP> purchLines = new List<Landaro.Utilities.EF.PurchLine_TMP>();
                                    using (Landaro.Utilities.EF.LandaroPurchaseOrdersEntities dbEntity = new Landaro.Utilities.EF.LandaroPurchaseOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                                    {
                                        purchHeaders = dbEntity.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                        purchLines = dbEntity.PurchLine_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }

                                    List<Landaro.Utilities.EF.OPGHVD_TMP> stdHeaders = new List<Landaro.Utilities.EF.OPGHVD_TMP>();
                                    List<Landaro.Utilities.EF.OPGLIN_TMP> stdLines = new List<Landaro.Utilities.EF.OPGLIN_TMP>();
                                    using (Landaro.Utilities.EF.LandaroStdDirectoriesEntities dbEntity = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                    {
                                        stdHeaders = dbEntity.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                        stdLines = dbEntity.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }

                                    List<Landaro.Utilities.EF.mps_table_tmp> prodHeaders = new List<Landaro.Utilities.EF.mps_table_tmp>();
                                    List<Landaro.Utilities.EF.mps_line_tmp> prodLines = new List<Landaro.Utilities.EF.mps_line_tmp>();
                                    using (Landaro.Utilities.EF.LandaroProductionEntities dbEntity = new Landaro.Utilities.EF.LandaroProductionEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroProductionEntities")))
                                    {
                                        prodHeaders = dbEntity.mps_table_tmp.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                        prodLines = dbEntity.mps_line_tmp.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }

                                    foreach (Landaro.Utilities.EF.Vare vare in list_products)
                                    {
                                        #region
                                        int antal_vare_loc_lin_reg = 0;
                                        int antal_opt_linier_reg = 0;
                                        int total_vare_reg = 0;

                                        // s collects the product numbers handled since the last
                                        // batch boundary, so the error log can name the products
                                        // in progress when an exception occurs.
                                        s += " | " + vare.VareNr;

                                        // The helper works on the shared count lists, location
                                        // ids, calculation settings and draft flags, and reports
                                        // per-product figures through the three ref counters.
                                        // log_file and sw are passed by ref so one log writer can
                                        // be opened and kept across products. Only a true return
                                        // adds the figures into the running totals.
                                        if (Landaro.Functions.module_functions.create_inven_reg_counting(list_invenSum, list_inven_counting, vare, int_list_location_ids, _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"], cb_update_draft, cbx_without_location, ref total_vare_reg, ref antal_opt_linier_reg, ref antal_vare_loc_lin_reg, ref log_file, ref sw, salesHeaders, salesLines, purchHeaders, purchLines, stdHeaders, stdLines, prodHeaders, prodLines))
                                        {
                                            total_vare += antal_vare_loc_lin_reg;
                                            antal_vare++;
                                            antal_vare_loc_lin += antal_opt_linier_reg;
                                            antal_opt_linier += total_vare_reg;
                                            antalVarereg++;
                                        }

                                        // When a batch is complete, the batch counter advances,
                                        // the remaining count is reduced and s is emptied.
                                        if (antalVarereg >= whileSteps)
                                        {
                                            antalWhile += 1;
                                            varTotalReg = varTotalReg - antalVarereg;
                                            antalVarereg = 0;
                                            s  = "";
                                        }

                                        #endregion
                                    }
                                }

                                catch (Exception ex)
                                {
                                    // Logs the error under a timestamp made file-name friendly by
                                    // stripping slashes, spaces and colons. It then rethrows so
                                    // the outer catch can report the failure.
                                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenGetStockList_promt.cs close_form_ok (#submit_changes(dc_inventories))", ex, "Product: " + s);           
                                    throw;
	                            }

                                // The summary reports total_vare, the number of selected locations
                                // and antal_opt_linier.
                                message += "Vareudvælgelse er fuldført!\n\nAntal vare -gennemgået: [" + total_vare.ToString() + "] " + "\n" + "Antal lokationer -gennemgået: [" + (list_location_ids.Count()).ToString() +  "] " + "\n" + "Antal optællingslinjer oprettet: [" + (antal_opt_linier).ToString() + "]";

                                ok_no = true;
                            }
                            catch
                            {
                                message += "Vareudvælgelse fejlede! [Datafejl]";
                            }
                        }
                    }
                    else
                    {
                        // A blank line is added only if text was already collected.
                        if (!string.IsNullOrEmpty(message))
                            message += "\n\n";

                        message += "Der blev ikke fundet nogen produkter" + Environment.NewLine + "Prøv igen med andre indstillinger.";
                    }

                    // A non-null sw after the loop means the helper created a log writer. The
                    // message then tells the user the log file's path under the application
                    // folder.
                    if (sw != null)
                    {
                        message += "\n\n";
                        message += "***** O.B.S. *****\n";
                        message += "!! Fejl logfil " + GlobalCacheAll.GlobalCache.Instance._appPath + "log\\" + GlobalVar.log_folder_inven_calc + "\\" + GlobalVar.log_file_inven_calc + ".txt oprettet!\n";
                        message += "***** O.B.S. *****\n";
                    }
                }
            }

            // Nothing is shown when the message is empty, which is the case after the query form
            // was cancelled.
            if (message != "")
                LandaroMessageBox.Show(message, "Vareudvælgelse!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            _runWaitForm.CloseWaitForm();
            
            _runWaitForm.Dispose();
            return;
        }

        /// <summary>
        /// Posts the counted lines. After a yes/no confirmation and a chosen posting date, it
        /// writes one journal header and one entry per updated grid row in a single tracked
        /// transaction. It then deletes the count draft and closes the form.
        /// </summary>
        private void btn_book_Click(object sender, EventArgs e)
        {
		    if(LandaroMessageBox.Show("Er du sikker på at du vil bogføre de optalte linjer?\n\nOptalte linjer dannes i en lagerkladde, og denne optællingskladde slettes!", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
            {
                // The date dialog is preset to today and left editable. The chosen date becomes
                // _bogforDate and is stamped on every entry.
                GlobalFormLib.SelectToDate datoRegnskab = new GlobalFormLib.SelectToDate();
	            datoRegnskab.dtpList_date.DateTime = DateTime.Today;
	            datoRegnskab.dtpList_date.ReadOnly = false;
                datoRegnskab.dtpList_date.Focus();
                datoRegnskab.dtpList_date.SelectAll();
                datoRegnskab.ultraLabel1.Text = "Tast/Vælg Bogføringsdato";
                DialogResult dr = datoRegnskab.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    // The form stays disabled while posting and is re-enabled either after commit
                    // or in the catch.
                    this.Enabled = false;

                    int _noOfLines = 0;
                    bool SwSuccesful = false;
                    bool journalCommitted = false;
			        string journal_name;

			        using (DAL.db_conn d = new DAL.db_conn())
			        {
                        // Loading id 0 and then clearing yields empty tables with the correct
                        // columns. These serve as row templates for the inserts below.
                        _dtInvenJourName = Landaro.DAL.db_inven_journal_func.get_inven_journal_name_by_id(d.da, 0);
				        _dtInvenJourName.Clear();

				        _dtInvenJourEntries = Landaro.DAL.db_inven_jour_entries_func.get_inven_jour_entries_by_id(d.da, 0);
				        _dtInvenJourEntries.Clear();
			        }

			        _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
			        _runWaitForm.Show();
			        _runWaitForm.SetLoaderText("Bogføring.. [ Vareoptælling ]..");

			        #region Buffer Dannelse

			        // The journal name combines the current user with the current time and today's
			        // date, not the chosen posting date.
			        journal_name = "Optælling (" + GlobalVar._CurrentUser + ") " + DateTime.Now.ToLongTimeString()  + " [" + DateTime.Today.ToShortDateString()  + "]";

			        try {
				        // Starts the tracked transaction. Both inserts run on GlobalVar's tracking
				        // connection and transaction, so the rollback in the catch reverses them
				        // together.
				        DBTransactionTracking.StartTracking();
				        // One annex number is drawn for the whole journal and set on every entry.
				        BogfBilagsNr = DAL.db_no_serie_func.NummerSerie_Next_No_TA(GlobalVar.ActiveId, "Lager", "Lager");
				        _bogforDate = datoRegnskab.dtpList_date.DateTime;

				        DataRow _drInvenJourName;
				        _drInvenJourName = _dtInvenJourName.NewRow();
                        _drInvenJourName["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
				        _drInvenJourName["JourName"] = journal_name;
				        _drInvenJourName["UserName"] = "";
				        _drInvenJourName["InUse"] = false;
				        _drInvenJourName["Keep"] = false;
				        _drInvenJourName["LastBookedDate"] = System.DBNull.Value;
				        _drInvenJourName["Auto_F5"] = false;
				        _drInvenJourName["annex_no_current"] = 1;
				        _drInvenJourName["annex_no_min"] = 1;
				        _drInvenJourName["annex_no_max"] = 99999;
				        _drInvenJourName["unique_guid_tmp"] = "";
				        _drInvenJourName["data_In"] = false;

				        _dtInvenJourName.Rows.Add(_drInvenJourName);
				        _dtInvenJourName.AcceptChanges();

				        // The header table holds only this new row, so Rows.Count - 1 is its
				        // index.
				        int _rowsAffected = DbFunctionsAll.DoInsertTA(_dtInvenJourName, _dtInvenJourName.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

				        int _lasrRecordNo = 0;

				        //***** Getting the Incremented journal number *****
				        DAL.DB_ToolBox _dbTB = new DAL.DB_ToolBox();
				        // Reads the latest identity of InvenJourName to link the entries to the
				        // header. A value that does not parse leaves 0, so no entries are written
				        // and the transaction commits with only the header.
				        string _intIdentity = _dbTB.GetIdentityFromTable("InvenJourName");
				        Int32.TryParse(_intIdentity, out _lasrRecordNo);

				        #region til bogføring af optællingen
				        if (_lasrRecordNo > 0)
				        {
					        int _lineEntries = 1;
					        int _counter = 0;
					        string _item_number = "";
					        decimal _qty = 0.00M;
					        decimal _price = 0.00M;
					        int _loc_id = 0;

					        foreach (UltraGridRow _gridRow in gridVare.Rows)
					        {
						        {
                                    var withBlock = _gridRow;
						
							        // Only rows flagged Opdateret become journal entries. Other
							        // rows are skipped and do not advance the line counter.
							        if ((bool)withBlock.Cells["Opdateret"].Value)
						            {
								        // _noOfLines++ passes the value before the increment to
								        // the progress display. Afterwards it holds the number of
								        // entries written, which the final message uses.
								        Landaro.Utilities.wait_form.set_counter(_noOfLines++, gridVare.Rows.Count, ref _runWaitForm, "Lagerkladde linje (", ")");

							            _item_number = withBlock.Cells["VareNr"].Value.ToString();
							            _qty = 1.00M;
							            // Quantity comes from Diff and amount from KostPris. A
							            // failed parse leaves 0, because TryParse sets its out
							            // value to the default on failure.
							            decimal.TryParse(withBlock.Cells["Diff"].Value.ToString(), out _qty);
							            _price = 0.00M;
							            decimal.TryParse(withBlock.Cells["KostPris"].Value.ToString(), out _price);
							            _loc_id = 0;
							            // A non-numeric Lokation cell gives location 0, which is
							            // used as both the from and the to location.
							            Int32.TryParse(withBlock.Cells["Lokation"].Value.ToString(), out _loc_id);

							            _counter++;
							            DataRow _drInvenJourEntries = _dtInvenJourEntries.NewRow();
                                        _drInvenJourEntries["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                        _drInvenJourEntries["inven_jour_id"] = _lasrRecordNo;
							            // line_number runs 1, 2, 3 and so on over the written
							            // entries only.
							            _drInvenJourEntries["line_number"] = _counter;
							            _drInvenJourEntries["dato"] = _bogforDate;
							            _drInvenJourEntries["line_type"] = 2;
							            _drInvenJourEntries["annex_no"] = BogfBilagsNr;
							            _drInvenJourEntries["item_number"] = _item_number;
							            _drInvenJourEntries["posting_text"] = "Optælling " + _bogforDate.ToString();
							            _drInvenJourEntries["quantity"] = _qty;
							            _drInvenJourEntries["location_id"] = _loc_id;
							            _drInvenJourEntries["amount"] = _price;
							            _drInvenJourEntries["currency"] = GlobalVar.ActiveStdValuta;
							            _drInvenJourEntries["exchange_rate"] = 100.00M;
							            _drInvenJourEntries["vat_code"] = Landaro.Parameters.finance_settings.default_sales_vat;
							            _drInvenJourEntries["vat_amount"] = 0.00M;
							            // Example: Diff 3 and KostPris 12.50 give amount_total
							            // 37.50, while a zero quantity gives 0.
							            _drInvenJourEntries["amount_total"] = (_qty != 0.00M ? _qty * _price : 0.00M);
							            _drInvenJourEntries["location_to_id"] = _loc_id;
							            _drInvenJourEntries["force_location"] = false;
							            _dtInvenJourEntries.Rows.Add(_drInvenJourEntries);
							            _dtInvenJourEntries.AcceptChanges();

							            // Each entry is inserted right after it is added to the
							            // table, with Rows.Count - 1 pointing at the newest row.
							            _rowsAffected = DbFunctionsAll.DoInsertTA(_dtInvenJourEntries, _dtInvenJourEntries.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
							            _lineEntries++;
						            }
					            }
                            }
			            }

			            #endregion

			            // Once committed, journalCommitted tells the catch not to roll back if a
			            // later step fails.
			            DBTransactionTracking.CommitTransAction();
			            journalCommitted = true;
			            this.Enabled = true;

                        #endregion
                        //*** slutning af bufferdannelse ***


                        _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
			            _runWaitForm.CloseWaitForm(200);
			            _runWaitForm.Dispose();
                        LandaroMessageBox.Show("Optællingkladde er dannet, med " + _noOfLines.ToString() + " linjer!" + Environment.NewLine + "Gå til Lagerkladder for at bogføre Optællingskladden!", journal_name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        // The count draft is deleted and the grid refreshed only after the commit
                        // and the confirmation message. The form then closes.
                        using (DAL.db_conn d = new DAL.db_conn())
                        {
                            DAL.db_inven_counting_func.delete_inven_count(d.da, d.cn);
                            this.RefreshGrid(d.da);
                            this.Close();
                        }
                    }
                    catch (Exception ex)
                    {
			            // The form is re-enabled, so the user can retry, and the error is
			            // shown.
			            if (!journalCommitted)
			            {
			                // Before commit, the wait form is closed and the tracking rolled back
			                // here. After commit, no rollback is attempted, and the wait form is
			                // left to the cleanup already reached in the try.
			                _runWaitForm.SetLoaderText("Loading.. [ 'Fejl' ]", 200);
			                _runWaitForm.CloseWaitForm(200);
			                _runWaitForm.Dispose();

			                // roll's it back to buffer
			                DBTransactionTracking.RollBackTracking();
			            }
			            this.Enabled = true;
			            LandaroMessageBox.Show("Der opstod en fejl!" + Environment.NewLine + ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the empty scanner table. Type, Barcode, Antal and Dato refuse null, while Tid and
        /// Status allow it. The string columns carry maximum lengths of 10, 50 or 100, which the
        /// DataTable enforces when a value is set.
        /// </summary>
        private static DataTable CreateTableToOptaelling()
        {
            DataTable dtInvenret = new DataTable();
            dtInvenret.Clear();

            DataColumn Type = new DataColumn("Type");
            Type.DataType = typeof(System.String);
            Type.AllowDBNull = false;
            Type.MaxLength = 10;
            dtInvenret.Columns.Add(Type);

            DataColumn Barcode = new DataColumn("Barcode");
            Barcode.DataType = typeof(System.String);
            Barcode.AllowDBNull = false;
            Barcode.MaxLength = 50;
            dtInvenret.Columns.Add(Barcode);


            DataColumn antal = new DataColumn("Antal");
            antal.DataType = typeof(System.Decimal);
            antal.AllowDBNull = false;
            dtInvenret.Columns.Add(antal);


            DataColumn dato = new DataColumn("Dato");
            dato.DataType = typeof(System.String);
            dato.AllowDBNull = false;
            dato.MaxLength = 100;
            dtInvenret.Columns.Add(dato);

            DataColumn tid = new DataColumn("Tid");
            tid.DataType = typeof(System.String);
            tid.AllowDBNull = true;
            tid.MaxLength = 100;
            dtInvenret.Columns.Add(tid);


            DataColumn Status = new DataColumn("Status");
            Status.DataType = typeof(System.String);
            Status.AllowDBNull = true;
            Status.MaxLength = 100;
            dtInvenret.Columns.Add(Status);

            return dtInvenret;
        }

        /// <summary>
        /// Reads a scanner file, applies each scan to the loaded count data and saves the changes.
        /// The unmatched scans are bound to ultraGrid1. The method returns the full parsed table,
        /// both matched and unmatched rows.
        /// </summary>
        private DataTable ReadInventoryFileTest(string _fileToRead)
        {
            bool fundet = false;
            
            DataTable dtInvenret = new DataTable();
            dtInvenret = CreateTableToOptaelling();
           

            if (File.Exists(_fileToRead))
            {
                // The error button is disabled up front and enabled again only when an unmatched
                // scan remains.
                buScannerFilErr.Enabled = false;

                // TextFieldParser splits each line on commas and honours quoted fields.
                Microsoft.VisualBasic.FileIO.TextFieldParser textFieldParser = new Microsoft.VisualBasic.FileIO.TextFieldParser(_fileToRead);
                textFieldParser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                textFieldParser.SetDelimiters(new string[] { "," });
                try
                {

                while (!textFieldParser.EndOfData)
                {
                    fundet = false;

                    string type = "";
                    string barcode = "";
                    string ant = "";
                    string unittx = "";
                    string dato = "";
                    string tid = "";

                    string[] parts = textFieldParser.ReadFields();

                    // Accepted layouts are 3 fields (type, barcode, quantity), 5 fields (adding
                    // date and time) and 6 fields. In the 6-field layout the unit text at index 3
                    // is read into unittx but not stored.
                    if (parts.Length == 3)
                    {
                        type = parts[0];
                        barcode = parts[1];
                        ant = parts[2];
                        dato = "";
                        tid = "";
                    }
                    else if (parts.Length == 5)
                    {
                        type = parts[0];
                        barcode = parts[1];
                        ant = parts[2];
                        dato = parts[3];
                        tid = parts[4];
                    }
                    else if (parts.Length == 6)
                    {
                        type = parts[0];
                        barcode = parts[1];
                        ant = parts[2];
                        unittx = parts[3];
                        dato = parts[4];
                        tid = parts[5];
                    }

                    DataRow inRow = dtInvenret.NewRow();
                    inRow["Type"] = type;
                    inRow["Barcode"] = barcode;
                    // Convert.ToDecimal parses the quantity with the current culture's number
                    // format.
                    inRow["Antal"] = Convert.ToDecimal(ant);
                    inRow["Dato"] = dato;
                    inRow["Tid"] = tid;
                    inRow["Status"] = "";
                    dtInvenret.Rows.Add(inRow);
                    dtInvenret.AcceptChanges();
                }
                }
                finally
                {
                    // The parser is closed even when a line throws.
                    textFieldParser.Close();
                }

                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Loading.. [ optællingsfil ]..", 500);

                // _dt is a copy in the same row order as dtInvenret, so index j in the outer loop
                // points at the same scan in both tables.
                DataTable _dt = dtInvenret.Copy();
                bool fundetToDel = false;
                int counter = 0;

                int i = -1;
                int j = -1;

                foreach (DataRow _row in dtInvenret.Rows)
                {
                    j++;
                    counter++;
                    _runWaitForm.SetLoaderText("Behandler " + counter.ToString() + " af " + dtInvenret.Rows.Count.ToString() + " vare", 5);

                    fundetToDel = false;
                    i = -1;
                    // A linear search of the count rows: a scan matches on the item number or on
                    // the Barstk value. Only the first match is used, because of the break.
                    foreach (DataRow _rowTemp in _ds_inven_counting.Tables["inven_counting"].Rows)
                    {
                        i++;
                        if (_rowTemp["VareNr"].ToString() == _row["Barcode"].ToString() || _rowTemp["Barstk"].ToString() == _row["Barcode"].ToString())
                        {
                            //item is found
                            DateTime _retDate;
                            try
                            {
                                // Slashes in the date are replaced with dashes before it is parsed
                                // together with Tid. An empty or unparsable date falls back to the
                                // current time.
                                if (_row["Dato"].ToString() != "")
                                    _retDate = Convert.ToDateTime(_row["Dato"].ToString().Replace("/", "-") + " " + _row["Tid"].ToString());
                                else
                                    _retDate = DateTime.Now;
                            }
                            catch
                            {
                                _retDate = DateTime.Now;
                            }

                            // The scanned quantity is added to OptaltAntal rather than replacing
                            // it. For example, scans of 4 and 2 for one item add 6 to whatever
                            // count was already there.
                            _ds_inven_counting.Tables["inven_counting"].Rows[i]["OptaltAntal"] = Convert.ToDecimal(_ds_inven_counting.Tables["inven_counting"].Rows[i]["OptaltAntal"].ToString()) + Convert.ToDecimal(_row["Antal"].ToString());
                            _ds_inven_counting.Tables["inven_counting"].Rows[i]["Opdateret"] = true;
                            _ds_inven_counting.Tables["inven_counting"].Rows[i]["OptaltTid"] = _retDate;
                            _ds_inven_counting.Tables["inven_counting"].AcceptChanges();

                            // Writes the changed count row back by its index i, using id as the
                            // key column.
                            int _rowsAffected = DbFunctionsAll.DoUpdate(_ds_inven_counting.Tables["inven_counting"], i, 1, true, "id");
                            // Delete only marks the copied row as deleted, and it stays in Rows
                            // until AcceptChanges. This keeps index j aligned with later scans.
                            _dt.Rows[j].Delete();
                            fundetToDel = true;
                            break;
                        }
                    }

                    if (!fundetToDel)
                    {
                        // Unmatched scans stay in _dt with this status text.
                        _dt.Rows[j]["Status"] = "Vare findes ikke!";
                        buScannerFilErr.Enabled = true;
                    }
                }

                _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // AcceptChanges removes the rows marked deleted, so _dt now holds only unmatched
                // scans.
                _dt.AcceptChanges();
                // Setting DataSource to null first forces the grid to rebind to the new table.
                ultraGrid1.DataSource = null;
                ultraGrid1.DataSource = _dt;


                // The error button is on only while unmatched scans are listed.
                if (_dt.Rows.Count > 0)
                {
                    buScannerFilErr.Enabled = true;
                }
                else if (_dt.Rows.Count == 0)
                {
                    buScannerFilErr.Enabled = false;
                }

                // Reloads the main grid through its own connection so it shows the updated counts.
                using (Landaro.DAL.db_conn d = new Landaro.DAL.db_conn())
                {
                    this.RefreshGrid(d.da);
                }

                //Flyt fil til historik
                ToolLib.FileFunc.movefile(_fileToRead);

               
            }
            else
            {
                // Shown only when the file does not exist. An empty table is then returned.
                LandaroMessageBox.Show("Der er intet at indlæse");
            }

            return dtInvenret;

        }

        /// <summary>
        /// Reads the stored inventory-check setup and keeps its file path in _InventoryFile. If
        /// that file exists, it is loaded through ReadInventoryFileTest; the returned table is not
        /// used.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            DAL.DBInventory_checking _db = new DAL.DBInventory_checking();
            Landaro.Utilities.inventory_checking _rInv = new Landaro.Utilities.inventory_checking();
            _rInv = _db.GetSetup();
            _InventoryFile = _rInv.InventoryFile;

            if (File.Exists(_InventoryFile))
            {


                ReadInventoryFileTest(_InventoryFile);

                // The success message appears after ReadInventoryFileTest returns, whether or not
                // some scans went unmatched.
                LandaroMessageBox.Show("Optælling er indlæst fra scanner!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                LandaroMessageBox.Show("Filen " + _InventoryFile + " findes ikke!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The ShowDialog result is not checked, so the text box always receives the dialog's
        /// FileName.
        /// </summary>
        private void buLoadFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog oFDialog = new OpenFileDialog();
            oFDialog.ShowDialog(this);

            this.tbFileName.Text = oFDialog.FileName;
        }

    }
}
