/*
 * Builds the draft lines of an inventory count for a set of products and locations, either from a
 * file import or a selection run. ImportFile shows a location and product prompt and copies its
 * choices into the form's fields, with the run flags fixed for an import. It then calls
 * close_form_ok and refreshes the grid before and after AddFileData. close_form_ok checks the
 * location choice and may clear the existing count. It loads the active company's temporary order
 * tables once and passes each product, with shared counters and a log writer, to
 * module_functions.create_inven_reg_counting, then shows one summary message.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.EF;
using GlobalCacheAll;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using Loader = Landaro.Utilities.Loader;
namespace Landaro.Vare
{
    public partial class InventoryCount : Form
    {
        /// <summary>
        /// Fills the form from the prompt and runs the selection for an imported file; nothing
        /// changes if the prompt is not confirmed with OK.
        /// </summary>
        private void ImportFile()
        {
            // This connection is used only by the two RefreshGrid calls; close_form_ok opens its
            // own connections.
            using (db_conn conn = new db_conn())
            {
                InvenGetStockLocation_promt dlg = new InvenGetStockLocation_promt();
                dlg.ImportProfile = cbLevValgt;
                dlg.FileName = tbFileName.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    FileName = dlg.FileName;
                    this.list_location_ids = dlg.list_location_ids;
                    this.int_list_location_ids = dlg.int_list_location_ids;
                    cbx_without_location = dlg.cbx_without_location.Checked;
                    // These flags make close_form_ok skip both the deletion of the existing count
                    // and the query form, and pass update-draft as true to the per-product call.
                    cb_restore_draft = false;
                    cb_Select_from_Query = false;
                    cb_update_draft = true;
                    ugb_existing_data_Enabled = false;

                    list_products = dlg.list_products;
                    list_invenSum = dlg.list_invenSum;
                    list_inven_counting = dlg.list_inven_counting;
                    _dsInvenRegCalculate_settings = dlg._dsInvenRegCalculate_settings;
                    // close_form_ok reads every field assigned above, so all of them must be set
                    // before this call.
                    close_form_ok();

                    // Eksisterende tbl_gem_listing_tmp
                    RefreshGrid(conn.da);

                    //  Indlæs nye poster
                    AddFileData();

                    // Opdater igen med nye poster vist
                    RefreshGrid(conn.da);
                }
                // Disposed whatever the dialog result, once its values have been copied.
                dlg.Dispose();
            }
        }

        /// <summary>
        /// Runs the selection from the form's fields and reports the outcome in a single message
        /// box; a cancelled query form ends the run with no message.
        /// </summary>
        private void close_form_ok()
        {
            // The wait form is shown before validation and closed at the end, so it stays up while
            // the message box is open.
            _runWaitForm = new Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Samler Data... ");

            bool messagebox_liener = false;
            string message_carrier = "";
            // With no location chosen, the selection runs only if products without a location were
            // allowed; otherwise only this warning is shown.
            if (list_location_ids.Count() <= 0 && !cbx_without_location)
            {
                message_carrier += "Der mangler at blive valgt mindest en lokation " + Environment.NewLine +
                                   "eller flueben skal være sat i \"Hent vare uden lokation\"!";
            }
            else
            {
                bool continue_code = false;
                // The existing count is deleted only when the existing-data group is enabled and
                // restore draft is chosen; in every other case the run continues on top of the
                // current data.
                if (this.ugb_existing_data_Enabled && this.cb_restore_draft)
                {
                    using (db_conn conn = new db_conn())
                    {
                        db_inven_counting_func.delete_inven_count(conn.da, conn.cn);
                        continue_code = true;
                    }
                }
                else
                    continue_code = true;

                if (continue_code)
                {
                    string log_path = "";

                    int cnt_all = 0;

                    int cnt_lines = 0;
                    int cnt_lines_num = 0;

                    int cnt_product_lines = 0;

                    // Passed by ref to each per-product call, so a writer opened there is kept
                    // across products and closed once at the end.
                    StreamWriter sw = null;

                    if (list_products != null && list_products.Count > 0)
                    {
                        if (this.cb_Select_from_Query)
                        {
                            // The user picks products from the full list (first list) into the
                            // second list.
                            QueryForm_list frm = new QueryForm_list("VareNr", true, false);
                            frm.list_1 = list_products;
                            frm.list_2 = new List<Landaro.Utilities.EF.Vare>();

                            frm.Name = "Vare aktiv/inaktiv";
                            frm.lbl_list1.Text = "Aktive vare";
                            frm.lbl_list2.Text = "Inaktive vare";
                            DialogResult dr = frm.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                // The second list starts empty, so only products moved into it are
                                // processed; if none are moved, the loop does nothing and the
                                // summary shows zero.
                                list_products = frm.list_2;
                                continue_code = true;
                            }
                            else
                                continue_code = false;
                        }

                        if (continue_code)
                        {
                            try
                            {
                                string prod_log = "";
                                try
                                {
                                    int i_p = 0;

                                    int i_run = 0;
                                    // Integer division happens before rounding: 25 products give
                                    // 2, and fewer than 10 give 0, so the batch reset below then
                                    // runs after every product.
                                    double antal_p_4_k_run = Math.Round((double)(list_products.Count() / 10), 0, MidpointRounding.AwayFromZero);
                                    int p_c = list_products.Count();

                                    List<FAKHVD_TMP> fakhvd_all = new List<FAKHVD_TMP>();
                                    List<FAKLIN_TMP> faklin_all = new List<FAKLIN_TMP>();
                                    // Each pair of temporary tables is loaded once for the active
                                    // company and handed to every per-product call, so the loop
                                    // runs no per-product queries against these tables.
                                    using (var context = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                    {

                                        fakhvd_all = context.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                        faklin_all = context.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }

                                    List<PurchTable_TMP> purchtable_all = new List<PurchTable_TMP>();
                                    List<PurchLine_TMP> purchline_all = new List<PurchLine_TMP>();
                                    using (var context = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                                    {
                                        purchtable_all = context.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                        purchline_all = context.PurchLine_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }

                                    List<OPGHVD_TMP> opghvd_all = new List<OPGHVD_TMP>();
                                    List<OPGLIN_TMP> opglin_all = new List<OPGLIN_TMP>();
                                    using (var context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                    {
                                        opghvd_all = context.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                        opglin_all = context.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }

                                    List<mps_table_tmp> mpstable_all = new List<mps_table_tmp>();
                                    List<mps_line_tmp> mpsline_all = new List<mps_line_tmp>();
                                    using (var context = new LandaroProductionEntities(EF_Tools.ChangeConnStr("LandaroProductionEntities")))
                                    {
                                        mpstable_all = context.mps_table_tmp.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                        mpsline_all = context.mps_line_tmp.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                                    }

                                    foreach (Landaro.Utilities.EF.Vare dr in list_products)
                                    {
                                        // These counters start at zero for each product and are
                                        // filled by the callee through ref.
                                        int last_line_nr = 0;
                                        int cnt = 0;
                                        int cnt_all_p = 0;

                                        prod_log = prod_log + " | " + dr.VareNr;
                                        // A true result counts the product and adds its line
                                        // counts to the run totals; a false result leaves all
                                        // totals and the batch counter unchanged.
                                        if (module_functions.create_inven_reg_counting(this.list_invenSum, this.list_inven_counting, dr, this.int_list_location_ids, this._dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"], this.cb_update_draft, this.cbx_without_location, ref cnt_all_p, ref cnt, ref last_line_nr, ref log_path, ref sw, fakhvd_all, faklin_all, purchtable_all, purchline_all, opghvd_all, opglin_all, mpstable_all, mpsline_all))
                                        {
                                            // cnt_all counts each product that produced lines,
                                            // and the summary reports that total as the
                                            // number of products reviewed.
                                            cnt_all++;

                                            cnt_product_lines++;
                                            cnt_lines += cnt;
                                            // cnt_lines_num is the total that the summary reports
                                            // as lines created.
                                            cnt_lines_num += cnt_all_p;
                                            i_p++;
                                        }

                                        // Each time the batch size is reached, the product log is
                                        // cleared. The error log below then names only the
                                        // products since the last reset, including the one that
                                        // failed, because its number is appended before the call.
                                        if (i_p >= antal_p_4_k_run)
                                        {
                                            i_run++;
                                            p_c -= i_p;
                                            i_p = 0;
                                            prod_log = "";
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An error here stops the remaining products; it is logged and
                                    // passed on so the user is told the selection failed.
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenGetStockList_promt.cs close_form_ok (#submit_changes(dc_inventories))", ex, "Product: " + prod_log);
                                    throw;
                                }

                                // Reached only when every product was processed without an
                                // exception.
                                message_carrier += "Vareudvælgelse er fuldført!\n" +
                                                "\nAntal vare -gennemgået: [" + cnt_all.ToString() + "]" +
                                                " \nAntal lokationer -gennemgået: [" + list_location_ids.Count().ToString() + "]" +
                                                " \nAntal optællingslinjer oprettet: [" + cnt_lines_num.ToString() + "]";

                                messagebox_liener = true;
                            }
                            catch
                            {
                                // The exception thrown again above is caught here and turned into
                                // a message, so the wait form is still closed and the rest of the
                                // summary still runs.
                                message_carrier += "Vareudvælgelse fejlede! [Datafejl]";
                            }
                        }
                    }
                    else
                    {
                        // Keeps a blank line between this notice and any earlier text.
                        if (!string.IsNullOrEmpty(message_carrier))
                            message_carrier += "\n\n";
                        message_carrier += "Der blev ikke fundet nogen produkter" + Environment.NewLine +
                                        "Prøv igen med andre indstillinger.";
                    }

                    // The log writer is tested for null and closed here, and the path shown is built
                    // from global settings rather than from log_path.
                    if (sw != null)
                    {
                        // A writer exists only if a per-product call opened one, and this warning
                        // is shown only in that case.
                        sw.Close();
                        message_carrier += "\n\n";
                        message_carrier += ("***** O.B.S. *****\n");
                        // The path in the message is made from the application path and the global
                        // log folder and file names.
                        message_carrier += ("!! Fejl logfil " + GlobalCache.Instance._appPath + "log\\" + GlobalVar.log_folder_inven_calc + "\\" + GlobalVar.log_file_inven_calc + ".txt oprettet!\n");
                        message_carrier += ("***** O.B.S. *****\n");
                    }
                }
            }

            // An empty message, as after a cancelled query form, shows no box.
            if (message_carrier != "")
                LandaroMessageBox.Show(message_carrier,
                          "Vareudvælgelse!", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Closed after the message box is dismissed.
            _runWaitForm.CloseWaitForm();
            _runWaitForm.Dispose();
        }

    }
}
#pragma warning restore 1591
