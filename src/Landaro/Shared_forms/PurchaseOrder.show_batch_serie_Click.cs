/*
 * Handles the purchase order form's menu and grid events for the selected order and line. The
 * batch/serial handler reads the active line's cells and then takes one of two flows, chosen by
 * GlobalVar.BatchSerie_new_way. The newer flow opens batch_serie_no_create and writes changed
 * numbers to the grid cell, bsLineItem and the linked inventory transaction. The legacy flow reads
 * and deletes temporary batch rows by line id and asks for a new batch through
 * batch_serie_number_create. The label handler offers three label reports and gets output type and
 * copies from PromptPrint; the other handlers open catalogues, run product auto-complete and pick
 * a dropdown layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {
        /// <summary>
        /// Edits the batch and serial numbers of the active purchase line. It needs the batch/serie
        /// licence module, an active row in both GridOrders and GridLines, and a line Id above
        /// zero. Without the licence it shows a message; without the active rows or a positive Id
        /// it does nothing.
        /// </summary>
        private void show_batch_serie_Click(object sender, EventArgs e)
        {
            if (LicenseUtils.ModBatchSerie)
            {
                if (GridOrders.ActiveRow != null && GridLines.ActiveRow != null)
                {
                    // The -1 start value does not survive a failed parse, because TryParse always
                    // sets its out value and uses 0 on failure. order_id is only read by the
                    // legacy batch dialog further down.
                    int order_id = -1;
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out order_id);

                    int ActiveGridRow = GridLines.ActiveRow.ListIndex;

                    int BilagsNr = 0;
                    // BilagsNr is used only in the dialog caption and in the error log text, so a
                    // failed parse affects only what the user and the log see.
                    int.TryParse(GridLines.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                    int line_id = 0;
                    int.TryParse(GridLines.ActiveRow.Cells["Id"].Value.ToString(), out line_id);

                    Int64 item_ident_id = 0;
                    // identification_id links the line to an inventory transaction. When it parses
                    // to 0 or less, every inventory transaction update below is skipped, while the
                    // purchase line itself is still saved.
                    Int64.TryParse(GridLines.ActiveRow.Cells["identification_id"].Value.ToString(), out item_ident_id);

                    string varenr = "";
                    varenr = GridLines.ActiveRow.Cells["VareNr"].Value.ToString();

                    // Only this cell is null-checked before ToString. A null or unparsable
                    // quantity leaves qty at 0, which then gives the dialog zero runs.
                    decimal qty = 0.00m;
                    if (GridLines.ActiveRow.Cells["Antal"].Value != null)
                        decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out qty);

                    // Lines without a positive Id, such as rows whose Id cell does not parse, fall
                    // through with no message.
                    if (line_id > 0)
                    {
                        // The flag picks the dialog-based flow here, or the legacy flow in the
                        // else branch, which works from the BatchNr cell and temporary batch rows.
                        if (GlobalVar.BatchSerie_new_way)
                        {
                            bool dummy_bool = false;
                            // dummy_bool decides whether the dialog opens. It is true when the
                            // item's batch and serial codes require tracking for a purchase line,
                            // or when the user answers Yes to the prompt that the item is not set
                            // up for it.
                            if (module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.creditor_inven_purch_line, _item_batch_no_code, _item_serie_no_code)) dummy_bool = true;
                            else dummy_bool = false;

                            if (!dummy_bool)
                                if (MessageBoxLandaroUtil.Show("Information!", varenr + " er ikke opsat til at bruge batch-/serie- nummer styring\n\nSkal Batch-/Serie- nummer billede åbnes?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                    dummy_bool = true;

                            if (dummy_bool)
                            {
                                bool inven_trans = false;
                                // These stored values are compared below with what the dialog
                                // returns, to decide whether anything has to be saved at all.
                                string db_batch_no = GridLines.ActiveRow.Cells["batch_number"].Value.ToString();
                                string db_serie_no = GridLines.ActiveRow.Cells["serial_number"].Value.ToString();
                                decimal current_qty = qty;
                                int current_count_run = 0;

                                // The cast truncates toward zero, so a quantity of 2.75 gives 2
                                // runs and -1.5 gives -1. The full decimal is still passed on
                                // separately as current_qty.
                                current_count_run = (int)current_qty;

                                batch_serie_no_create batch_serie_no_create = new batch_serie_no_create(varenr, db_batch_no, db_serie_no, current_count_run, current_qty, inven_trans, inven_batch_or_seriel_no_from.purchase_order_line);
                                // The caption gets the purchase document number and item number
                                // appended, so the user can see which line is being edited.
                                batch_serie_no_create.Text = batch_serie_no_create.Text + " KØB: " + BilagsNr + " Vare: " + varenr;

                                DialogResult svar_batch_serie_no_create = batch_serie_no_create.ShowDialog();
                                if (svar_batch_serie_no_create == DialogResult.OK)
                                {
                                    bool need_to_save = false;

                                    string _serial_no_current_from_form = "";
                                    string _batch_no_current_from_form = "";

                                    // Only the first batch entry counts. A non-empty first entry
                                    // that differs from the stored value marks a save. An empty
                                    // first entry or an empty list clears the batch only when one
                                    // was stored, so leaving an already empty batch empty saves
                                    // nothing.
                                    if (batch_serie_no_create._batch_no_list.Count() > 0)
                                    {
                                        if (batch_serie_no_create._batch_no_list[0] != "")
                                        {
                                            _batch_no_current_from_form = batch_serie_no_create._batch_no_list[0];
                                            if (_batch_no_current_from_form != db_batch_no) need_to_save = true;
                                        }
                                        else
                                        {
                                            if (db_batch_no != "")
                                            {
                                                _batch_no_current_from_form = "";
                                                need_to_save = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (db_batch_no != "")
                                        {
                                            _batch_no_current_from_form = "";
                                            need_to_save = true;
                                        }
                                    }

                                    // All serial numbers are joined into one string by
                                    // serie_no_list_to_string and compared as a whole with the
                                    // stored string; any difference in the joined text marks a
                                    // save. With an empty list and an empty stored value, nothing
                                    // changes and nothing is saved.
                                    if (batch_serie_no_create._serie_no_list.Count() > 0)
                                    {
                                        _serial_no_current_from_form = "";
                                        _serial_no_current_from_form = module_functions.serie_no_list_to_string(batch_serie_no_create._serie_no_list);
                                        if (_serial_no_current_from_form != db_serie_no) need_to_save = true;
                                    }
                                    else
                                    {
                                        if (db_serie_no != "")
                                        {
                                            _serial_no_current_from_form = "";
                                            need_to_save = true;
                                        }
                                    }

                                    // Nothing is written when the dialog returned the same batch
                                    // and serial values as before, so pressing OK without changes
                                    // leaves the line untouched.
                                    if (need_to_save)
                                    {
                                        // The db_conn is used only for the inventory transaction
                                        // update. The grid, bsLineItem and
                                        // SavePurchaseOrderContext run inside the using block
                                        // whether or not an identification id exists.
                                        using (db_conn db_conn2 = new db_conn(Name))
                                        {
                                            // Both the grid cell and bsLineItem are set, so the
                                            // visible row and the bound line item hold the same
                                            // values before the context is saved.
                                            GridLines.ActiveRow.Cells["serial_number"].Value = _serial_no_current_from_form;
                                            GridLines.ActiveRow.Cells["batch_number"].Value = _batch_no_current_from_form;

                                            bsLineItem.serial_number = _serial_no_current_from_form;
                                            bsLineItem.batch_number = _batch_no_current_from_form;

                                            // SavePurchaseOrderContext comes after both bsLineItem
                                            // fields are assigned, so it sees the new batch and
                                            // serial values together.
                                            SavePurchaseOrderContext();

                                            if (item_ident_id > 0)
                                                db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(item_ident_id, _serial_no_current_from_form, _batch_no_current_from_form, db_conn2.cn);
                                        }
                                    }
                                }

                                // The dialog is disposed after both OK and any other result,
                                // because this line sits outside the OK check.
                                batch_serie_no_create.Dispose();
                            }
                        }
                        else
                        {
                            // Legacy flow: a failed parse of BatchNr gives 0. Only the values 2
                            // and 3, together with a non-empty item number, go on to batch
                            // handling; any other case shows the no-batch message at the end.
                            int _BatchNr = 0;
                            int.TryParse(GridLines.ActiveRow.Cells["BatchNr"].Value.ToString(), out _BatchNr);

                            if (varenr != "" && (_BatchNr == 2 || _BatchNr == 3))
                            {
                                int LagKode = 0;
                                int.TryParse(GridLines.ActiveRow.Cells["LagerKode"].Value.ToString(), out LagKode);

                                Lagerkoder LagerKod = Lagerkoder.Undefined;
                                LagerKod = (Lagerkoder)LagKode;

                                using (db_conn db_v = new db_conn(Name))
                                {
                                    DataTable get_batchserie = new DataTable();
                                    // Looks up any temporary batch row already recorded for this
                                    // line id. Its presence decides between confirming the
                                    // existing batch and asking for a new one.
                                    get_batchserie = db_batch_serie_func.get_PurchLine_batch_TMP(line_id, db_v.da);

                                    // When a batch exists, the user confirms it. Answering No
                                    // deletes the line's temporary batch and serial rows, blanks
                                    // both numbers on bsLineItem, saves, and clears the numbers on
                                    // the inventory transaction. The user can then enter a new
                                    // batch by running this menu item again.
                                    if (get_batchserie.Rows.Count > 0)
                                    {
                                        if (MessageBoxLandaroUtil.Show("Batchnummer", "Denne linje har [ " + get_batchserie.Rows[0]["batch_no"].ToString() + " ] batchnummer angivet!\n\nEr det rigtigt?\n\n" +
                                        "- [Ja] Angivet batchnummer forbliver uændret!\n" +
                                        "- [Nej] fjernes det aktuelle batchnummer, og der gives mulighed for at angive et nyt via dette menupunkt!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            // An exception from any delete, the save or the
                                            // transaction update is logged with the order number
                                            // and line id and is not rethrown, so the handler
                                            // returns normally.
                                            try
                                            {
                                                DataTable del_batchserie = new DataTable();
                                                // The returned tables are cleared and the last one
                                                // disposed. Only the side effects of the delete
                                                // calls matter here.
                                                del_batchserie = db_batch_serie_func.delete_PurchLine_batch_TMP_id(line_id, db_v.da);
                                                del_batchserie.Clear();

                                                del_batchserie = db_batch_serie_func.delete_PurchLine_serie_TMP_id(line_id, db_v.da);
                                                del_batchserie.Clear();

                                                del_batchserie.Dispose();

                                                bsLineItem.serial_number = "";
                                                bsLineItem.batch_number = "";

                                                SavePurchaseOrderContext();

                                                if (item_ident_id > 0)
                                                    db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(item_ident_id, "", "", db_v.cn);
                                            }
                                            catch (Exception err)
                                            {
                                                // The second argument is a timestamp turned
                                                // file-name friendly: slashes and spaces become
                                                // underscores and colons are dropped.
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved sletning/oprydning i batch/serie nummer på købsordre " + BilagsNr.ToString() + " linje id: " + line_id.ToString(), err, "");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (_BatchNr == 2 || _BatchNr == 3)
                                        {
                                            DataTable get_batch_no = new DataTable();
                                            batch_serie_number_create batch_serie_number_create;

                                            get_batch_no = db_batch_serie_func.get_PurchLine_batch_TMP(line_id, db_v.da);

                                            // The dialog opens only when no temporary batch row
                                            // exists for the line. It asks for exactly one batch,
                                            // with quantity 1.00, tied to this line id and order
                                            // id.
                                            int i = get_batch_no.Rows.Count;
                                            if (i < 1)
                                            {
                                                batch_serie_number_create = new batch_serie_number_create(inven_batch_or_seriel_no_type.batch_no_input, 1.00m, line_id, order_id, inven_batch_or_seriel_no_from.purchase_order);
                                                // The dialog gets a copy of the empty lookup table.
                                                // After OK, the code reads the entered batch from
                                                // the first row of that table on the dialog.
                                                batch_serie_number_create._dt_batch_serie = get_batch_no.Copy();
                                                batch_serie_number_create.Text = "Angiv (1) batch nummer";
                                                batch_serie_number_create.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                batch_serie_number_create.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";
                                                DialogResult svar_batch_serie_number_create = batch_serie_number_create.ShowDialog();
                                                if (svar_batch_serie_number_create == DialogResult.OK)
                                                {
                                                    string db_batch_no = "";
                                                    // A missing row or a DBNull batch leaves db_batch_no
                                                    // empty. The inventory transaction is then not
                                                    // updated, but bsLineItem.batch_number is still set
                                                    // to empty and saved.
                                                    if (batch_serie_number_create._dt_batch_serie.Rows.Count > 0) if (batch_serie_number_create._dt_batch_serie.Rows[0]["batch_no"] != DBNull.Value) db_batch_no = batch_serie_number_create._dt_batch_serie.Rows[0]["batch_no"].ToString();
                                                    if (db_batch_no != "")
                                                        if (item_ident_id > 0)
                                                            db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(item_ident_id, db_batch_no, db_v.cn);

                                                    bsLineItem.batch_number = db_batch_no;

                                                    SavePurchaseOrderContext();
                                                }

                                                // Both the dialog and the lookup table are disposed
                                                // whatever the dialog result was.
                                                batch_serie_number_create.Dispose();
                                                get_batch_no.Dispose();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Shown for an empty item number or any BatchNr other than 2 or 3.
                                MessageBoxLandaroUtil.Show("Batch", "Denne linje/vare skal ikke have angivet batch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
            else
                MessageBoxLandaroUtil.Show("Licenstjek", "Licens til dette modul mangler\n\nKontakt din Landaro Business+ forhandler!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Prints labels for the active line's item in one of three variants chosen by the user.
        /// The line quantity is the default number of copies.
        /// </summary>
        private void Print_item_label_Click(object sender, EventArgs e)
        {
            if (GridOrders.ActiveRow != null && GridLines.ActiveRow != null)
            {
                object qty = GridLines.ActiveRow.Cells["Antal"].Value;

                decimal BilagsAntal;
                // Convert.ToString turns a null cell into an empty string, so TryParse fails and
                // BilagsAntal becomes 0 instead of throwing.
                decimal.TryParse(Convert.ToString(qty), out BilagsAntal);

                // The switch below reads cb_report_list.Value and matches it against the ID
                // strings added here, so new rows need a matching case.
                DataTable groups = new DataTable();
                groups.Columns.Add("Description", typeof(string));
                groups.Columns.Add("ID", typeof(string));
                groups.Rows.Add("Label uden pris", "Label_without_price");
                groups.Rows.Add("Label med pris ex. moms", "Label_with_price_ex_VAT");
                groups.Rows.Add("Label med pris", "Label_with_price_with_VAT");

                Prompt_select_report Prompt_select_report = new Prompt_select_report(groups);
                DialogResult svar = Prompt_select_report.ShowDialog();
                if (svar == DialogResult.OK)
                {
                    switch (Prompt_select_report.cb_report_list.Value.ToString())
                    {
                        case "Label_without_price":
                            {
                                string LangKode = "dk";
                                ReportDetail ReportRec = new ReportDetail(null, "VareLabel", null, null, null, LangKode);

                                PromptPrint ppfrm = new PromptPrint();
                                // Print-only and both PDF outputs are removed from the output
                                // choices, so the remaining options exclude PDF.
                                List<RepOutputType> RemoveFromList = new List<RepOutputType>();
                                RemoveFromList.Add(RepOutputType.ToPrintOnly);
                                RemoveFromList.Add(RepOutputType.ToPdf);
                                RemoveFromList.Add(RepOutputType.ToPdfAndEmail);
                                ppfrm.RemoveFromList = RemoveFromList;
                                // The copies box starts at the line quantity; a quantity of 3
                                // preselects three labels.
                                ppfrm.tbNumberOfCopies.Value = BilagsAntal;

                                DialogResult OpenDlg = ppfrm.ShowDialog();
                                // OK stores the chosen output index and copies in GlobalVar.
                                // Cancel stores -1 in both, which skips printing below. Any other
                                // result falls back to screen output with one copy.
                                if (OpenDlg == DialogResult.OK)
                                {
                                    GlobalVar.PrintOutputTo = ppfrm.cbPrintTypeOutput.SelectedIndex;
                                    GlobalVar.PrintCopies = (int)ppfrm.tbNumberOfCopies.Value;
                                }
                                else if (OpenDlg == DialogResult.Cancel)
                                {
                                    GlobalVar.PrintOutputTo = -1;
                                    GlobalVar.PrintCopies = -1;
                                }
                                else
                                {
                                    GlobalVar.PrintOutputTo = (int)RepOutputType.ToScreen;
                                    GlobalVar.PrintCopies = 1;
                                }

                                ppfrm.Dispose();

                                // The -1 set on Cancel is what keeps a cancelled dialog from
                                // printing.
                                if (GlobalVar.PrintOutputTo > -1)
                                {
                                    ReportsStock reports = new ReportsStock(ReportRec);
                                    // The label is printed for the item number in the active
                                    // line's VareNr cell. The boolean result is not acted upon.
                                    if (reports.PrintVareLabel(ReportRec, GridLines.ActiveRow.Cells["VareNr"].Value.ToString(), (int)ppfrm.tbNumberOfCopies.Value, LangKode, false)) { }
                                }
                            }
                            break;
                        // Uses the VareLabelMedPris report. The only difference from the
                        // VAT-inclusive case is that the last argument of PrintVareLabelMedPris is
                        // false.
                        case "Label_with_price_ex_VAT":
                            {
                                string LangKode = "dk";
                                ReportDetail ReportRec = new ReportDetail(null, "VareLabelMedPris", null, null, null, LangKode);

                                PromptPrint ppfrm = new PromptPrint();
                                List<RepOutputType> RemoveFromList = new List<RepOutputType>();
                                RemoveFromList.Add(RepOutputType.ToPrintOnly);
                                RemoveFromList.Add(RepOutputType.ToPdf);
                                RemoveFromList.Add(RepOutputType.ToPdfAndEmail);
                                ppfrm.RemoveFromList = RemoveFromList;
                                ppfrm.tbNumberOfCopies.Value = BilagsAntal;

                                DialogResult OpenDlg = ppfrm.ShowDialog();
                                // The dialog outcome is turned into GlobalVar output and copies
                                // values in the same way as in the first case.
                                if (OpenDlg == DialogResult.OK)
                                {
                                    GlobalVar.PrintOutputTo = ppfrm.cbPrintTypeOutput.SelectedIndex;
                                    GlobalVar.PrintCopies = (int)ppfrm.tbNumberOfCopies.Value;
                                }
                                else if (OpenDlg == DialogResult.Cancel)
                                {
                                    GlobalVar.PrintOutputTo = -1;
                                    GlobalVar.PrintCopies = -1;
                                }
                                else
                                {
                                    GlobalVar.PrintOutputTo = (int)RepOutputType.ToScreen;
                                    GlobalVar.PrintCopies = 1;
                                }

                                ppfrm.Dispose();

                                if (GlobalVar.PrintOutputTo > -1)
                                {
                                    ReportsStock reports = new ReportsStock(ReportRec);
                                    if (reports.PrintVareLabelMedPris(ReportRec, GridLines.ActiveRow.Cells["VareNr"].Value.ToString(), (int)ppfrm.tbNumberOfCopies.Value, LangKode, false, false)) { }
                                }
                            }
                            break;
                        // Uses the same report name as the ex-VAT case. The final true argument of
                        // PrintVareLabelMedPris is what sets it apart.
                        case "Label_with_price_with_VAT":
                            {
                                string LangKode = "dk";
                                ReportDetail ReportRec = new ReportDetail(null, "VareLabelMedPris", null, null, null, LangKode);

                                PromptPrint ppfrm = new PromptPrint();
                                List<RepOutputType> RemoveFromList = new List<RepOutputType>();
                                RemoveFromList.Add(RepOutputType.ToPrintOnly);
                                RemoveFromList.Add(RepOutputType.ToPdf);
                                RemoveFromList.Add(RepOutputType.ToPdfAndEmail);
                                ppfrm.RemoveFromList = RemoveFromList;
                                ppfrm.tbNumberOfCopies.Value = BilagsAntal;

                                DialogResult OpenDlg = ppfrm.ShowDialog();
                                if (OpenDlg == DialogResult.OK)
                                {
                                    GlobalVar.PrintOutputTo = ppfrm.cbPrintTypeOutput.SelectedIndex;
                                    GlobalVar.PrintCopies = (int)ppfrm.tbNumberOfCopies.Value;
                                }
                                else if (OpenDlg == DialogResult.Cancel)
                                {
                                    GlobalVar.PrintOutputTo = -1;
                                    GlobalVar.PrintCopies = -1;
                                }
                                else
                                {
                                    GlobalVar.PrintOutputTo = (int)RepOutputType.ToScreen;
                                    GlobalVar.PrintCopies = 1;
                                }

                                ppfrm.Dispose();

                                if (GlobalVar.PrintOutputTo > -1)
                                {
                                    ReportsStock reports = new ReportsStock(ReportRec);
                                    // Like the other two cases, this prints the number of copies
                                    // entered in the copies box.
                                    if (reports.PrintVareLabelMedPris(ReportRec, GridLines.ActiveRow.Cells["VareNr"].Value.ToString(), (int)ppfrm.tbNumberOfCopies.Value, LangKode, false, true)) { }
                                }
                            }
                            break;
                    }
                }

                // The report picker is disposed whether or not a variant was chosen or printed.
                Prompt_select_report.Dispose();
            }
        }

        /// <summary>
        /// Opens the product catalogue only for product lines that have an item number, showing
        /// only active products and passing that number.
        /// </summary>
        private void JumpToProduct_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(bsLineItem.VareNr) && bsLineItem.LinieType == (int)FakturaLineTypes.Product)
                JumpToForm.ProductCatalogue(0, active_status.Only_active, bsLineItem.VareNr, true);
        }

        /// <summary>
        /// Account lines keep the account number in VareNr, which is passed to the chart of
        /// accounts catalogue; other line types do nothing.
        /// </summary>
        private void JumpToAccount_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(bsLineItem.VareNr) && bsLineItem.LinieType == (int)FakturaLineTypes.ChartOfAccount)
                JumpToForm.ChartOfAccountsCatalogue(bsLineItem.VareNr);
        }

        /// <summary>
        /// Runs the product search only when the creditor setting enables auto-complete. Invoke
        /// runs it on the thread that owns the form. Any exception is caught and not rethrown, so
        /// it never leaves this handler.
        /// </summary>
        private void Product_assistant_Idled(object sender, EventArgs e)
        {
            try
            {
                if (creditor_settings.buy_product_lines_auto_complete)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        LineSearch.MethodInvoker_code(Product_LineSearch, AutoCompleteColumn.VareNr);
                    }));
                }
            }
            catch (Exception exc)
            {
                string a_ = exc.Message;
            }
        }

        /// <summary>
        /// Parses the active row's LinieType display text back to PurchaseLineTypes by description
        /// and keeps it in _FakturaLineTypes_now. Product lines get the product layout and account
        /// lines the financial one. With any other type, or no active row or cell, the layout is
        /// left unchanged.
        /// </summary>
        private void CbProductsOnLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<PurchaseLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                if (_FakturaLineTypes_now == PurchaseLineTypes.Product)
                    ProductsOnLines_InitializeLayout(e);
                else if (_FakturaLineTypes_now == PurchaseLineTypes.ChartOfAccount)
                    FinancialOnLines_InitializeLayout(e);
            }
        }
    }
}
