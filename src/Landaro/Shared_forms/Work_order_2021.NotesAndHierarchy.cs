/*
 * Handles several parts of a work-order form: the notes grid, the note and remark dialogs,
 * pick-list printing, parent/child order hierarchy strings, and the status, responsible-employee
 * and job-type controls. When the status changes, the header is saved through
 * SaveWorkOrderContext, the mobile app is told when it is enabled, and SetInventoryLineStatus
 * updates or creates inventory transactions for the item lines. The hierarchy helpers all work on
 * one in-memory list of OPGHVD_TMP records. In that list, each record points to its parent through
 * ParentNo and is matched by BilagsNr. They store pipe-separated ancestor chains and a child depth
 * capped at two on those records. Most handlers read and write the shared CurrentWo_TmpHeader and
 * CurrentWo_TmpLines and save through WorkOrdersContext.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ThirdParty.LandaroMobile;
using Landaro.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Landaro.Utilities.EF;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using EntityState = System.Data.Entity.EntityState;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        #region NEW NOTE SETTINGS BLUF

        /// <summary>
        /// Rebinds grid_notes to the notes of the current work order. It creates a new DataSet and
        /// BindingSource on every call. When there is no header or the order number is zero or
        /// negative, the grid's data bindings are cleared and nothing is loaded.
        /// </summary>
        private void Load_notes(SqlDataAdapter da)
        {
            _dsnotes = new DataSet();
            _bsnotes = new BindingSource();
            _dtnotes = new DataTable();

            if (_dsnotes.Tables.Contains("TextArchiv"))
            {
                _dsnotes.Tables.Remove("TextArchiv");
                _dsnotes.Tables.Clear();
            }

            if (_bsnotes.Contains("TextArchiv"))
            {
                _bsnotes.Remove("TextArchiv");
            }

            grid_notes.DataBindings.Clear();

            int iBillag = 0;
            if (CurrentWo_TmpHeader != null) {
                iBillag = CurrentWo_TmpHeader.BilagsNr;
            }

            if (iBillag > 0)
            {
                // Notes are fetched for module and form "Arbejdsordre" where the relation key is
                // the order number as text, sorted newest first by c_date.
                _dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Arbejdsordre", "Arbejdsordre", iBillag.ToString(), "c_date DESC", da);

                _dsnotes.Tables.Add(_dtnotes);
                // AcceptChanges marks the loaded rows as unchanged, so only later user edits count
                // as pending changes in the DataSet.
                _dsnotes.AcceptChanges();

                _bsnotes.DataSource = _dsnotes;
                // The DataMember only resolves if the table returned by
                // GetTextArchiv_by_modul_form_relation is named TextArchiv.
                _bsnotes.DataMember = "TextArchiv";

                grid_notes.SetDataBinding(_bsnotes, "");

                grid_notes.Refresh();
            }
        }

        /// <summary>
        /// Opens NotatForm on the longtext cell of the active note row and writes the edited text
        /// back only when the user confirms with OK. It needs grid_notes.ActiveRow to be set. The
        /// return value is always an empty string.
        /// </summary>
        private string Note_dialog_popup()
        {
            string strRetVal = "";
            NotatForm NewNote_form = new NotatForm();
            NewNote_form.tbNotat.Text = grid_notes.ActiveRow.Cells["longtext"].Value.ToString();
            // Select(0, 0) puts the caret at the start without selecting any text, so a keystroke
            // does not replace the whole note.
            NewNote_form.tbNotat.Select(0, 0);
            if (NewNote_form.ShowDialog() == DialogResult.OK)
            {
                grid_notes.ActiveRow.Cells["longtext"].Value = NewNote_form.tbNotat.Text;
                // UpdateData pushes the cell edit from the grid into the bound TextArchiv table.
                grid_notes.UpdateData();
            }
            NewNote_form.Dispose();
            return strRetVal;
        }
        #endregion

        /// <summary>
        /// Shows the remark of CurrentWo_TmpLine in a read-only NotatForm titled "Bemærkning".
        /// Nothing is written back, and it always returns an empty string.
        /// </summary>
        private string Remark_dialog_popup()
        {
            string strRetVal = "";
            var NewRemark_form = new NotatForm { Text = "Bemærkning" };
            NewRemark_form.tbNotat.Text = CurrentWo_TmpLine.remark;
            NewRemark_form.tbNotat.Select(0, 0);
            NewRemark_form.Readonly = true;
            NewRemark_form.ShowDialog();
            NewRemark_form.Dispose();
            return strRetVal;
        }

        /// <summary>
        /// Asks the user for pick-list print options and then prints the pick list for the current
        /// order. It returns false when Grid_list has no active row, when printing throws, or when
        /// the print call reports failure. It returns true on a successful print and also when the
        /// user cancels.
        /// </summary>
        private bool Print_wo_order_pluk_list()
        {
            bool blRetVal = false;
            if (this.Grid_list.ActiveRow != null)
            {
                string pCountry_Code = "dk";

                // The "AO_plukliste" report settings for country code "dk" supply the default copy
                // count shown in the dialog and are passed on to the report object.
                ReportDetailData rdetail = Reports.ReportDetail.GetReportDetail(default, "AO_plukliste", 0, default, 0, pCountry_Code);
                
                // These defaults are kept unless the dialog closes with OK, Cancel or another
                // result, as handled below.
                int iMaxDetail = 3;
                bool blDetailList = false;
                bool blPickList = false;
                PromptPrint_picklist ShowPrintTypeOptions = new PromptPrint_picklist(false);
                ShowPrintTypeOptions.tbNumberOfCopies.Value = rdetail.NumCopies;
                // Without the ProductStatisticsGroups license, the dialog is locked to one level
                // with only the detail list checked. The user cannot enable the pick list or
                // change the level count.
                if (!LicenseUtils.ProductStatisticsGroups)
                {
                    ShowPrintTypeOptions.TbxNumbersOfLevels.Value = 1;
                    ShowPrintTypeOptions.CbxDetailList.CheckState = CheckState.Checked;
                    ShowPrintTypeOptions.CbxPickList.CheckState = CheckState.Unchecked;
                    ShowPrintTypeOptions.TbxNumbersOfLevels.Enabled = false;
                    ShowPrintTypeOptions.CbxPickList.Enabled = false;
                }
                DialogResult dResult = ShowPrintTypeOptions.ShowDialog();
                if (dResult == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = ShowPrintTypeOptions.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)ShowPrintTypeOptions.tbNumberOfCopies.Value;
                    // If the level value does not parse as an integer, TryParse sets iMaxDetail to
                    // 0 rather than keeping the default of 3.
                    int.TryParse(System.Convert.ToString(ShowPrintTypeOptions.TbxNumbersOfLevels.Value), out iMaxDetail);
                    blDetailList = ShowPrintTypeOptions.CbxDetailList.Checked;
                    blPickList = ShowPrintTypeOptions.CbxPickList.Checked;
                }
                else if (dResult == DialogResult.Cancel)
                {
                    // A PrintOutputTo of -1 is the signal used below to skip printing entirely.
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                    iMaxDetail = 3;
                    blDetailList = false;
                    blPickList = false;
                }
                else
                {
                    // Any dialog result other than OK or Cancel falls back to one copy to output
                    // 0, with both lists and three levels.
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                    iMaxDetail = 3;
                    blDetailList = true;
                    blPickList = true;
                }
                ShowPrintTypeOptions.Dispose();

                if (GlobalVar.PrintOutputTo > -1)
                {
                    int pOrder_no = 0;
                    pOrder_no = this.CurrentWo_TmpHeader.BilagsNr;
                    string pKontoNr = CurrentWo_TmpHeader.FakKundeNr;
                    
                    DBReports Get_Reports = new DBReports();
                    
                    DataTable vdCustomerDetails = new DataTable();

                    try
                    {
                        var WoOrder = new Reports.ReportsWorkOrder(rdetail);
                        // Only output indexes 0 and 1 print. For any higher index the try block
                        // does nothing, and blRetVal stays false.
                        if (GlobalVar.PrintOutputTo < 2)
                        {
                            if (WoOrder.print_work_order_pick_list(rdetail, pOrder_no,
                                                                    GlobalVar.PrintCopies,
                                                                    pCountry_Code, "Plukliste",
                                                                    true,
                                                                    iMaxDetail,
                                                                    blDetailList,
                                                                    blPickList, false))
                            {
                                blRetVal = true;
                            }
                        }
                    }
                    catch (Exception pEx)
                    {
                        blRetVal = false;
                        // The message shows the exception's stack trace rather than its message
                        // text.
                        LandaroMessageBox.Show( "Fejl i arbejdsordre plukliste udskrivning [ Fejl: " + pEx.StackTrace + " ]");
                    }

                }
                else
                {
                    blRetVal = true;
                }
            }

            return blRetVal;
        }

        /// <summary>
        /// Builds the ancestor chain of ParentNo as pipe-terminated order numbers, nearest first,
        /// starting with ParentNo itself. It walks up ParentNo links in AllWoTmp until a record has
        /// no positive parent. Example: if 30 has parent 20, 20 has parent 10 and 10 has parent 0,
        /// the result is "30|20|10|". A ParentNo of zero or less gives an empty string.
        /// </summary>
        private string BuildParentHierarchy(int ParentNo, List<OPGHVD_TMP> AllWoTmp)
        {
            if (ParentNo > 0)
            {
                string ParentHierarchy = ParentNo.ToString() + "|";

                int LoopParentNo = ParentNo;
                while (LoopParentNo > 0)
                {
                    // A ParentNo that does not convert to an integer becomes 0 here and ends the
                    // walk.
                    int.TryParse(System.Convert.ToString(AllWoTmp.Where(w => w.BilagsNr == LoopParentNo).FirstOrDefault().ParentNo), out LoopParentNo);

                    if (LoopParentNo > 0)
                    {
                        ParentHierarchy += LoopParentNo.ToString() + "|";
                    }
                }

                return ParentHierarchy;
            }

            return "";
        }

        /// <summary>
        /// Recursively visits every descendant of ParentNo depth first. It sets each child's
        /// ParentHierarchy to the chain that starts with the child's own number. Example: child 40
        /// of 30 from the case above gets "40|30|20|10|". Each level filters the whole list again,
        /// so cost grows with list size times tree size.
        /// </summary>
        private void BuildParentHierarchy_Parent2Child(int ParentNo, List<OPGHVD_TMP> AllWoTmp)
        {
            if (ParentNo > 0)
            {
                // ToList takes a snapshot of the children before the loop body changes records in
                // the same list.
                foreach (var w in AllWoTmp.Where(w => w.ParentNo == ParentNo ).ToList())
                {
                    int iBilagsNr;
                    int.TryParse(System.Convert.ToString(w.BilagsNr), out iBilagsNr);
                    w.ParentHierarchy = BuildParentHierarchy(iBilagsNr, AllWoTmp);

                    BuildParentHierarchy_Parent2Child(iBilagsNr, AllWoTmp);
                }
            }
        }

        /// <summary>
        /// Returns how many levels of descendants WoId has, capped at 2. It returns 0 for no
        /// children, 1 when there are only direct children, and 2 as soon as any child has a child
        /// of its own. Both loops stop early once depth 2 is found, because deeper levels are never
        /// counted.
        /// </summary>
        private int CalcChildrenLevels(int WoId, List<OPGHVD_TMP> AllWoTmp)
        {
            int MaxLevelOne = 0;

            foreach (var LevelOne in AllWoTmp.Where(w => w.ParentNo == WoId).ToList())
            {
                if (MaxLevelOne == 0 )
                {
                    MaxLevelOne = 1;
                }

                foreach (var LevelTwo in AllWoTmp.Where(w => w.ParentNo == LevelOne.BilagsNr).ToList())
                {
                    if (MaxLevelOne == 1 )
                    {
                        MaxLevelOne = 2;
                        break;
                    }

                    // Only the first grandchild matters, so this inner loop always ends after at
                    // most one pass.
                    break;
                }

                if (MaxLevelOne == 2)
                {
                    break;
                }
            }

            return MaxLevelOne;
        }

        /// <summary>
        /// Takes a pipe-separated chain such as "40|30|20|10|". For each order in the chain, it
        /// recomputes ChildrenLevelCount and rebuilds the ParentHierarchy of all its descendants.
        /// Empty pieces, such as the one after the trailing pipe, are skipped. Only records of the
        /// active company are updated.
        /// </summary>
        private void SetChildrenLevels(string ParentHierarchy, List<OPGHVD_TMP> AllWoTmp)
        {
            if (!string.IsNullOrEmpty(ParentHierarchy)) {
                var AryParentHierarchies = ParentHierarchy.Split('|');
                if (AryParentHierarchies.Count() > 0) {
                    foreach (var ArrayItem in AryParentHierarchies)
                    {
                        if (!string.IsNullOrEmpty(ArrayItem))
                        {
                            int int_ArrayItem;
                            // A piece that is not a number parses as 0, and the lookup then
                            // searches for order number 0.
                            int.TryParse(ArrayItem, out int_ArrayItem);
                            OPGHVD_TMP ParentItem = AllWoTmp.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == int_ArrayItem).FirstOrDefault();

                            if (ParentItem != null) {
                                ParentItem.ChildrenLevelCount = CalcChildrenLevels(ParentItem.BilagsNr, AllWoTmp);
                                BuildParentHierarchy_Parent2Child(ParentItem.BilagsNr, AllWoTmp);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Brings the inventory transactions of the current order's item lines in line with a new
        /// line status. It loads the order's transactions once from the inventory database by
        /// company and order number. For each item line not yet sent to invoice, it either updates
        /// the matching transaction or creates a new one. Afterwards it saves the changed
        /// work-order lines.
        /// </summary>
        private void SetInventoryLineStatus(Inven_trans_line_status LineStatus, db_conn conn )
        {
            // Works on a copy of CurrentWo_TmpLines so the loop does not depend on the live
            // collection.
            List<OPGLIN_TMP> LinTmpToSet = CurrentWo_TmpLines.ToList();

            if (LinTmpToSet.Count > 0)
            {
                long _identification_id = 0;

                DataTable dtInven = new DataTable();
                // dt_inven_transact is loaded with identification id 0. The table is passed later
                // to the routine that creates transactions from order lines.
                dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, 0);
                using (LandaroInventoryEntities context2 = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", System.Reflection.MethodBase.GetCurrentMethod().Name)))
                {
                    List<InvenTransactions> EF_InvenTransactions = context2.InvenTransactions.Where(w => w.Company == GlobalVar.ActiveId &&
                                                                                w.annex_no == CurrentWo_TmpHeader.BilagsNr).ToList();

                    foreach (OPGLIN_TMP LineTmp in LinTmpToSet)
                    {
                        if (!LineTmp.is_sendt_to_invoice.GetValueOrDefault())
                        {                            
                            int iType;
                            int.TryParse(LineTmp.LinieType.ToString(), out iType);
                            // Only line type 1 is handled. Lines of other types, and lines already
                            // sent to invoice, keep their line_action unchanged.
                            if (iType == 1) //--> Vare
                            {
                                _identification_id = 0;
                                long.TryParse(System.Convert.ToString(LineTmp.identification_id), out _identification_id);
                                bool blCreateInvTransaction = false;
                                // A line can only reuse an existing transaction when it carries a
                                // positive identification_id and a product number. Otherwise a new
                                // transaction is created for it.
                                if (_identification_id > 0 && !string.IsNullOrEmpty(LineTmp.VareNr))
                                {
                                    InvenTransactions ivt = EF_InvenTransactions.Where(w => w.Company == GlobalVar.ActiveId && w.identification_id == _identification_id).FirstOrDefault();

                                    if (ivt != null)
                                    {
                                        string status_description = SystemEnums.GetDescription(LineStatus);
                                        // Example: for order 1234 the posting text becomes the
                                        // status description followed by " (B:1234)".
                                        ivt.posting_text = status_description + " (B:" + CurrentWo_TmpHeader.BilagsNr.ToString() + ")";
                                        ivt.line_status = (int)LineStatus;
                                        ivt.line_action = (int)Inven_trans_line_action.Unchanged;
                                        ivt.order_status = CurrentWo_TmpHeader.OpgStatus;
                                        // Each matched transaction is saved right away, before the
                                        // inventory sum for that product is recalculated from the
                                        // transactions.
                                        context2.SaveChanges();

                                        //-->Opdater inven_sum
                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(LineTmp.VareNr, conn.da, false);
                                    }
                                    else
                                    {
                                        blCreateInvTransaction = true;
                                    }
                                }
                                else
                                {
                                    blCreateInvTransaction = true;
                                }

                                if (blCreateInvTransaction)
                                {
                                    int wo_status;
                                    int.TryParse(System.Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out wo_status); //--> Incoming value based on DB -> Not necessary to check active status for this table!
                                    decimal order_discount = 0;
                                    decimal.TryParse(System.Convert.ToString(CurrentWo_TmpHeader.BundRabatPct), out order_discount);
                                    decimal exchange_rate = 0;
                                    decimal.TryParse(System.Convert.ToString(CurrentWo_TmpHeader.Kurs), out exchange_rate);

                                    // The new transaction's id comes back through the ref
                                    // parameter and is stored on the line. A later status change
                                    // can then find and update that transaction instead of
                                    // creating another one.
                                    InventoryFunctions.inven_transactions_from_order_lines_list(CurrentWo_TmpHeader, LineTmp, dt_inven_transact, this_order_processing, null, wo_status, 
                                                                                                ref _identification_id, org_wo_line_product, org_wo_line_location, conn.da, conn.cn);
                                    LineTmp.identification_id = _identification_id;
                                }
                                // Set action to unchanged
                                LineTmp.line_action = (int)Inven_trans_line_action.Unchanged;
                            }
                        }
                    }
                }
                // Saves the identification_id and line_action values set on the work-order lines
                // in the loop.
                SaveWorkOrderContext();
            }
        }

        /// <summary>
        /// Saves WorkOrdersContext and returns the number of entries written, or 0 when nothing was
        /// saved or an error was logged. On a concurrency conflict it reloads the conflicting entry
        /// from the database and tries again. Reload replaces that entry's pending values with the
        /// stored ones. It makes at most 10 attempts. Validation errors and other exceptions are
        /// logged and emailed instead of being thrown to the caller.
        /// </summary>
        private int SaveWorkOrderContext()
        {
            int iresult = 0;
            try
            {
                bool saveFailed;
                int savefail_counter = 0;
                do
                {
                    savefail_counter++;
                    // Breaks out after the tenth attempt. In that case iresult keeps the value
                    // from before, which is 0 because no save has succeeded.
                    if (savefail_counter > 10)
                    {
                        break;
                    }
                    saveFailed = false;
                    try
                    {
                        // Get all Added/Modified entities (not Unmodified or Detached)
                        foreach (var x in WorkOrdersContext.ChangeTracker.Entries()
                                           .Where(x => x.State != EntityState.Unchanged &&
                                                       x.State == EntityState.Added).ToList())
                        {
                        }

                        foreach (var x in WorkOrdersContext.ChangeTracker.Entries()
                                           .Where(x => x.State != EntityState.Unchanged &&
                                                       x.State == EntityState.Modified).ToList())
                        {
                        }

                        iresult = WorkOrdersContext.SaveChanges();
                    }
                    catch (DbUpdateConcurrencyException ex)
                    {
                        saveFailed = true;

                        // Update original values from the database
                        var entry = ex.Entries.Single();
                        // Single assumes exactly one entry is reported in the conflict. With more
                        // than one it throws, and the outer general catch then logs the error.
                        entry.Reload();
                    }
                } while (saveFailed);
            }
            catch (DbEntityValidationException vex)
            {
                string sValidateMessgeDetails = "";
                // Every failed property of every invalid entity is added to one message string for
                // the log entry.
                foreach (var eve in vex.EntityValidationErrors)
                {
                    sValidateMessgeDetails += String.Format("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                        eve.Entry.Entity.GetType().Name, eve.Entry.State);
                    foreach (var ve in eve.ValidationErrors)
                    {

                        sValidateMessgeDetails += String.Format("- Property: \"{0}\", Error: \"{1}\"",
                            ve.PropertyName,
                            ve.ErrorMessage);
                    }
                }

                // Dashes, spaces and colons are stripped from the current time to form an
                // identifier for the log.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs SaveWorkOrderContext (#FULL)", null, sValidateMessgeDetails);
            }
            catch (Exception Ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs SaveWorkOrderContext (#FULL)", Ex, "");
            }
            return iresult;
        }

        #region CONTROLEVENTS

        /// <summary>
        /// Records the status index the combo had when focus arrived. AfterCloseUp uses it to
        /// restore a rejected choice. It only records while _currentStatus is -1, so a value
        /// already held is kept.
        /// </summary>
        private void Cb_wo_status_Enter(object sender, EventArgs e)
        {
            if (_currentStatus == -1) {
                _currentStatus = Cb_wo_status.SelectedIndex;                
            }
        }

        /// <summary>
        /// Rejects three status choices and puts back the recorded status: index 6 (finished),
        /// which has to be set from the menu; index 5 while _isAllLinesOk is false; and a move from
        /// a status above 0 down to 0 or below while GridLines has rows. The choice is only
        /// reverted when _currentrecord is not -1.
        /// </summary>
        private void Cb_wo_status_AfterCloseUp(object sender, EventArgs e)
        {
            int wo_status;
            int.TryParse(Cb_wo_status.SelectedIndex.ToString(), out wo_status);

            if (Cb_wo_status.SelectedIndex == 6)
            {
                LandaroMessageBox.Show("Status Afsluttet kan ikke vælges direkte på opgaves\nKør Afslut opgave fra menuen!", "www.landaro.dk",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Asterisk);
                if (_currentrecord != -1)
                {
                    Cb_wo_status.SelectedIndex = _currentStatus;
                }
            }
            else if (Cb_wo_status.SelectedIndex == 5 && !_isAllLinesOk)
            {
                LandaroMessageBox.Show("Opgave indeholder linjer, som ikke er færdige/afsluttede!\n\nLinjer er markeret nedenfor med rødt\n- Linjer kan være startet af mobil medarbejder.\n- Linjer kan være startet i medarbejderkladde.", "www.landaro.dk",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Asterisk);
                if (_currentrecord != -1)
                {
                    Cb_wo_status.SelectedIndex = _currentStatus;
                }
            }
            else if (_currentStatus > 0 && Cb_wo_status.SelectedIndex <= 0 && GridLines.Rows.Count > 0)
            {
                LandaroMessageBox.Show("Opgave indeholder linjer, så status kan ikke sættes til oprettet!", "www.landaro.dk",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Asterisk);
                if (_currentrecord != -1)
                {
                    Cb_wo_status.SelectedIndex = _currentStatus;
                }
            }
        }

        /// <summary>
        /// Applies a status change to the current work order once RunStatusChanged allows it and
        /// Grid_list has a valid active row. The new status is read from the combo's Value, not its
        /// index. When it differs from the header, the header is saved, the mobile app is updated,
        /// and the inventory lines are re-flagged.
        /// </summary>
        private void Cb_wo_status_ValueChanged(object sender, EventArgs e)
        {

            if (RunStatusChanged && Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {
                // The connection stays open for the whole handler because SetInventoryLineStatus
                // uses its data adapter and connection.
                using (db_conn conn = new db_conn(this.Name))
                {
                    RemoveTmpLine(true);

                    int wo_status;
                    int.TryParse(System.Convert.ToString(Cb_wo_status.Value), out wo_status);

                    if (CurrentWo_TmpHeader.OpgStatus != wo_status)
                    {
                        OpgaveStatusTypes newStatus = (OpgaveStatusTypes)wo_status;

                        CurrentWo_TmpHeader.OpgStatus = wo_status;
                        // If the save reports zero written entries, for example after a logged
                        // failure, the handler stops here. The mobile app and the inventory then
                        // keep the old status.
                        if (SaveWorkOrderContext() == 0)
                        {
                            return;
                        }

                        // Tilmeldt til LandaroMobile
                        if (Parameters.company_settings.mobil_app_status && Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
                        {
                            LandaroMobileAPI.ApiPatchWorkOrdersStatusOnID(CurrentWo_TmpHeader.mobil_id, wo_status);
                        }

                        // Only these five statuses change inventory line status. Any other new
                        // status leaves the inventory transactions as they are.
                        switch (newStatus)
                        {
                            case OpgaveStatusTypes.Rekvireret:
                                SetInventoryLineStatus(Inven_trans_line_status.Work_Order_Requisitioned, conn);
                                break;

                            case OpgaveStatusTypes.Igang:
                                SetInventoryLineStatus(Inven_trans_line_status.Work_Order_InProgress, conn);
                                break;

                            case OpgaveStatusTypes.Venter:
                                SetInventoryLineStatus(Inven_trans_line_status.Work_Order_Waiting, conn);
                                break;

                            case OpgaveStatusTypes.Annulleret:
                                SetInventoryLineStatus(Inven_trans_line_status.Work_Order_Cancelled, conn);
                                break;

                            case OpgaveStatusTypes.Afslutter:
                                SetInventoryLineStatus(Inven_trans_line_status.Work_Order_Completed, conn);
                                break;

                        }
                    }    
                }
            }
        }

        /// <summary>
        /// Sets up the responsible-employee dropdown. Every column is hidden and gets the shared
        /// dropdown filter, and then only Initials and Name are shown, in that order at positions 1
        /// and 2, with single full-row selection.
        /// </summary>
        private void Cb_responsible_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int iColVisiblePsion = 0;

            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            Infragistics.Win.UltraWinGrid.UltraGridBand obj = e.Layout.Bands[0];

            for (int i = 0; i <= obj.Columns.Count - 1; i++)
            {
                obj.Columns[i].Hidden = true;
                GridFilter.UltraDropdown_SetFilter(obj.Columns[i]);
            }

            iColVisiblePsion++;
            obj.Columns["Initials"].Header.Caption = "Initialer";
            obj.Columns["Initials"].Width = 100;
            obj.Columns["Initials"].Header.VisiblePosition = iColVisiblePsion;
            obj.Columns["Initials"].Hidden = false;
            obj.Columns["Initials"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            iColVisiblePsion++;
            obj.Columns["Name"].Header.Caption = "Navn";
            obj.Columns["Name"].Width = 150;
            obj.Columns["Name"].Header.VisiblePosition = iColVisiblePsion;
            obj.Columns["Name"].Hidden = false;
            obj.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

        }

        /// <summary>
        /// Makes the chosen employee responsible for the work order and takes the dimension from
        /// that employee. An empty dimension leaves both OpgAnsvarlig and Dim unchanged. A
        /// dimension of "0" clears Dim.
        /// </summary>
        private void Cb_responsible_ValueChanged(object sender, EventArgs e)
        {
            int employee_id;
            string wo_dim = "";
            int.TryParse(System.Convert.ToString(Cb_responsible.Value), out employee_id);
            wo_dim = global.get_dim_from_employee(employee_id);
            if (!string.IsNullOrEmpty(wo_dim)) {
                CurrentWo_TmpHeader.OpgAnsvarlig = employee_id;
                if (wo_dim.Trim() == "0")
                {
                    CurrentWo_TmpHeader.Dim = "";
                }
                else
                {
                    CurrentWo_TmpHeader.Dim = wo_dim.ToString();
                }
            }

            // Only in this provider branch is the new responsible employee sent to the mobile work
            // order as JSON with the ids "id" and "responsibleId". The header changes are saved
            // here too. Outside this branch they stay pending in WorkOrdersContext.
            if (Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
            {
                Medarbejder emp = list_employees.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Id == employee_id);
                if (emp != null)
                {
                    string mobil_employ_id = emp.mobil_id;
                    if (string.IsNullOrEmpty(mobil_employ_id))
                    {
                        // An employee without a mobile id is sent as the quoted text "null", not
                        // as a JSON null.
                        mobil_employ_id = "null";
                    }

                    string mobil_wo_id = CurrentWo_TmpHeader.mobil_id;
                    string dataToSend = "{\"id\": \"" + LandaroMobileFunctions.remove_unwanted_char(mobil_wo_id) + "\",\"responsibleId\": \"" + LandaroMobileFunctions.remove_unwanted_char(mobil_employ_id) + "\"}";
                    bool posted = LandaroMobileAPI.ApiPostPutWorkOrdersOnID(ref mobil_wo_id, dataToSend, "PUT");
                    SaveWorkOrderContext();
                }
            }
        }

        /// <summary>
        /// When departments are licensed and no department has been chosen, the department of the
        /// selected job type becomes the default. Any exception raised while doing this is ignored.
        /// </summary>
        private void Cb_type_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                if (LicenseUtils.Departments && Cb_departments.Text == "" && Cb_type.ActiveRow != null)
                {
                    Cb_departments.Value = Cb_type.ActiveRow.Cells["department"].Value;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Sets up the job-type dropdown. All columns are hidden and filtered, and then only "name"
        /// is shown as "Jobtype", sorted ascending and read-only. There are no row selectors, and a
        /// click selects a single row.
        /// </summary>
        private void Cb_type_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int iColVisiblePsion = 0;

            Cb_type.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Cb_type.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            Cb_type.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;

            Infragistics.Win.UltraWinGrid.UltraGridBand obj = e.Layout.Bands[0];

            for (int i = 0; i <= obj.Columns.Count - 1; i++)
            {
                obj.Columns[i].Hidden = true;
                GridFilter.UltraDropdown_SetFilter(obj.Columns[i]);
            }

            iColVisiblePsion++;

            obj.Columns["name"].Header.Caption = "Jobtype";
            obj.Columns["name"].Width = 150;
            obj.Columns["name"].Hidden = false;
            obj.Columns["name"].Header.VisiblePosition = iColVisiblePsion;
            obj.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            obj.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            obj.Columns["name"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        #endregion
    }
}
