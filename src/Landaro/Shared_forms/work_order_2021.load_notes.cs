/*
 * Handles part of a work order form: its notes grid, the note and remark dialogs, picklist
 * printing, parent/child hierarchy strings for work orders, and syncing inventory transactions
 * when the order status changes. The status combo handlers are the main path. Enter remembers the
 * old status, AfterCloseUp rejects disallowed choices, and ValueChanged saves the header and then
 * calls SetInventoryLineStatus. That method updates or creates one inventory transaction per item
 * line and finishes with SaveWorkOrderContext. Most methods read shared form state such as
 * CurrentWo_TmpHeader, WorkOrdersContext and the GlobalVar print settings, and they assume a work
 * order is loaded.
 */
namespace Landaro.Shared_forms
{
    #region <Using>

    using Landaro.DAL;
    using Landaro.Functions;
    using Landaro.Mailservice;
    using Landaro.MailService;
    using Landaro.Reports;
    using Landaro.ThirdParty;
    using Landaro.Utilities;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using LicensLib;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows.Forms;
    using ToolLib;
    using Z.BulkOperations;

    #endregion

    public partial class work_order_2021 : Form
    {
        #region notes

        /// <summary>
        /// Rebinds the notes grid to the text archive entries of the current work order. The
        /// DataSet and BindingSource are recreated on every call, and the grid bindings are cleared
        /// first, so a form with no order (BilagsNr 0) leaves the notes grid unbound.
        /// </summary>
        private void load_notes(SqlDataAdapter da)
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

            int _bilagsnr = 0;

            if (this.CurrentWo_TmpHeader != null) _bilagsnr = this.CurrentWo_TmpHeader.BilagsNr;

            if (_bilagsnr > 0)
            {
                // Notes are looked up by module and form "Arbejdsordre" with the order number as
                // the relation key, sorted newest first by c_date.
                _dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Arbejdsordre", "Arbejdsordre", _bilagsnr.ToString(), "c_date DESC", da);
                _dsnotes.Tables.Add(_dtnotes);
                // Marks the freshly loaded rows as unchanged, so later edits in the grid are
                // tracked as changes against the loaded values.
                _dsnotes.AcceptChanges();

                _bsnotes.DataSource = _dsnotes;
                // The DataMember expects the table returned by the archive query to be named
                // TextArchiv; the grid binds through the BindingSource with an empty member.
                _bsnotes.DataMember = "TextArchiv";

                grid_notes.SetDataBinding(_bsnotes, "");
                grid_notes.Refresh();
            }
        }

        /// <summary>
        /// Opens the note editor on the active notes row. The caller must ensure
        /// grid_notes.ActiveRow is set, because its longtext cell is read without a null check.
        /// </summary>
        private string note_dialog_popup()
        {
            string value = "";

            NotatForm form = new NotatForm();
            form.tbNotat.Text = grid_notes.ActiveRow.Cells["longtext"].Value.ToString();
            // Places the caret at the start and selects nothing, so the whole text is not
            // highlighted when the dialog opens.
            form.tbNotat.Select(0, 0);

            DialogResult res = form.ShowDialog();

            if (res == DialogResult.OK)
            {
                grid_notes.ActiveRow.Cells["longtext"].Value = form.tbNotat.Text;
                // Only an OK result writes the edited text back, and UpdateData commits the cell
                // edit to the bound table; any other result leaves the row untouched.
                grid_notes.UpdateData();
            }
            form.Dispose();

            return value;
        }

        /// <summary>
        /// Shows the remark of the current work order line in the same note dialog, with a
        /// different caption and read-only. The dialog result does not change anything.
        /// </summary>
        private string remark_dialog_popup()
        {
            string value = "";

            NotatForm form = new NotatForm();
            form.Text = "Bemærkning";
            form.tbNotat.Text = CurrentWo_TmpLine.remark;
            form.tbNotat.Select(0, 0);
            form.Readonly = true;

            DialogResult res = form.ShowDialog();
            
            form.Dispose();

            return value;
        }

        /// <summary>
        /// Asks for picklist print options and prints the work order picklist. Returns true when
        /// printing succeeded or the user cancelled. Returns false when no order row is active,
        /// when an output type of 2 or higher is chosen, when the print call reports failure, or
        /// when it throws.
        /// </summary>
        private bool print_wo_order_pluk_list()
        {
            bool b_print = false;

            if (grid_list.ActiveRow != null)
            {
                string python_path = "dk";
                // Loads the report settings for AO_plukliste; its NumCopies seeds the copies field
                // in the dialog.
                ReportDetailData _rpt = ReportDetail.GetReportDetail(null, "AO_plukliste", 0, null, 0, python_path);

                bool ao_pk_LevelSum = true;
                bool ao_pk_ParentSum = true;
                bool ao_pk_Total = true;

                PromptPrint_picklist _p = new PromptPrint_picklist(false);
                _p.tbNumberOfCopies.Value = _rpt.NumCopies;

                // Without this license module the three summary options are cleared and disabled,
                // so an OK result always yields all three flags false.
                if (LicenseUtils.ModStykSamleListe == false)
                {
                    _p.cb_print_level_1.CheckState = CheckState.Unchecked;
                    _p.cb_print_level_2.CheckState = CheckState.Unchecked;
                    _p.cb_print_level_total.CheckState = CheckState.Unchecked;
                    _p.cb_print_level_1.Enabled = false;
                    _p.cb_print_level_2.Enabled = false;
                    _p.cb_print_level_total.Enabled = false;

                }

                DialogResult diares = _p.ShowDialog();

                // There are three outcomes. OK takes the user's choices. Cancel stores -1 in both
                // globals as a "do not print" marker. Any other dialog result falls back to output
                // 0, one copy and all summaries on. The globals keep these values after the call.
                if (diares == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = _p.cbPrintTypeOutput.SelectedIndex;

                    GlobalVar.PrintCopies = (int)_p.tbNumberOfCopies.Value;

                    // Each flag is true only when its checkbox is checked.
                    ao_pk_LevelSum = _p.cb_print_level_1.Checked != true ? false : true;
                    ao_pk_ParentSum = _p.cb_print_level_2.Checked != true ? false : true;
                    ao_pk_Total = _p.cb_print_level_total.Checked != true ? false : true;
                }
                else if (diares == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;

                    ao_pk_LevelSum = false;
                    ao_pk_ParentSum = false;
                    ao_pk_Total = false;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;

                    ao_pk_LevelSum = true;
                    ao_pk_ParentSum = true;
                    ao_pk_Total = true;
                }

                _p.Dispose();

                // A cancelled dialog skips printing but still counts as success (b_print true).
                if (GlobalVar.PrintOutputTo > -1)
                {
                    int _bilagsnr = 0;
                    string _print_cust = "";
                    
                    _bilagsnr = CurrentWo_TmpHeader.BilagsNr;
                    _print_cust = CurrentWo_TmpHeader.FakKundeNr;

                    DBReports dbrep = new DBReports();

                    DataTable _dtdummyspec = new DataTable();

                    try
                    {
                        ReportsWorkOrder _rwo = new ReportsWorkOrder(_rpt);

                        if (GlobalVar.PrintOutputTo < 2) //printer or viewer
                        {
                            // The parent-sum choice is passed as 3 when set and 1 otherwise;
                            // level-sum and total are passed through as chosen.
                            if (_rwo.print_work_order_pick_list(_rpt, _bilagsnr, GlobalVar.PrintCopies, python_path, "Plukliste", true, ao_pk_ParentSum ? 3 : 1, ao_pk_LevelSum, ao_pk_Total, false) == true)
                            {
                                b_print = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        b_print = false;
                        // The message shows the stack trace, not the exception message, and the
                        // method returns false.
                        MessageBox.Show("Fejl i arbejdsordre plukliste udskrivning [ Fejl: " + ex.StackTrace + " ]");
                    }
                }
                else
                {
                    b_print = true;
                }
            }

            return b_print;
        }

        #endregion

        #region Hierarchy WorkOrders
        /// <summary>
        /// Builds a pipe-separated chain of order numbers from ParentNo up to the root, each
        /// followed by "|". For example, with ParentNo 12, order 12 having parent 7 and order 7
        /// having no parent, the result is "12|7|". A ParentNo of 0 or less returns an empty
        /// string.
        /// </summary>
        private string BuildParentHierarchy(int ParentNo, List<Landaro.Utilities.EF.OPGHVD_TMP> AllWoTmp)
        {
            if (ParentNo > 0)
            {
                string ParentHierarchy = ParentNo.ToString() + "|";

                int LoopParentNo = ParentNo;

                // Each pass looks up the current order by BilagsNr and moves to its ParentNo. A
                // parent number that is 0 or does not parse ends the walk, so the root is the last
                // number appended.
                while (LoopParentNo > 0)
                    {
                    Landaro.Utilities.EF.OPGHVD_TMP ParentWo = AllWoTmp.Where(w => w.BilagsNr == LoopParentNo).FirstOrDefault();
                    int.TryParse(Convert.ToString(ParentWo.ParentNo), out LoopParentNo);

                    if (LoopParentNo > 0) ParentHierarchy += LoopParentNo.ToString() + "|";
                }

                return ParentHierarchy;
            }

            return "";
        }

        /// <summary>
        /// Walks down from ParentNo depth-first and sets each descendant's ParentHierarchy to its
        /// own chain. A child 20 of order 12 from the example above gets "20|12|7|". Links follow
        /// ParentNo and BilagsNr, not ParentId and Id.
        /// </summary>
        private void BuildParentHierarchy_Parent2Child(int ParentNo, List<Landaro.Utilities.EF.OPGHVD_TMP> AllWoTmp)
        {
            if (ParentNo > 0)
            {
                List<Landaro.Utilities.EF.OPGHVD_TMP> AllChildWoTmp = AllWoTmp.Where(w => w.ParentNo == ParentNo).ToList();

                foreach (Landaro.Utilities.EF.OPGHVD_TMP ChildWo in AllChildWoTmp)
                {
                    int loopBillagsNr = 0;
                    int.TryParse(Convert.ToString(ChildWo.BilagsNr), out loopBillagsNr);

                    ChildWo.ParentHierarchy = BuildParentHierarchy(loopBillagsNr, AllWoTmp);
                    // Recurses into the child so that grandchildren and deeper levels are
                    // refreshed too.
                    BuildParentHierarchy_Parent2Child(loopBillagsNr, AllWoTmp);
                }
            }
        }

        /// <summary>
        /// 0 = No children
        /// 1 = Parent
        /// 2 = Children
        /// </summary>
        /// <param name="WoId"></param>
        /// <param name="AllWoTmp"></param>
        /// <returns></returns>
        private int CalcChildrenLevels(int WoId, List<Landaro.Utilities.EF.OPGHVD_TMP> AllWoTmp)
        {
            // Level rises from 0 to 1 at the first direct child and to 2 at the first grandchild,
            // then both loops stop. For example, order Id 5 with child Id 8, which has child Id 9,
            // returns 2. Links here use ParentId and Id.
            int Level = 0;

            IEnumerable<Landaro.Utilities.EF.OPGHVD_TMP> LevelOnes = AllWoTmp.Where(w => w.ParentId == WoId);

            foreach (Landaro.Utilities.EF.OPGHVD_TMP LevelOne in LevelOnes)
            {
                if (Level == 0) Level = 1;

                IEnumerable<Landaro.Utilities.EF.OPGHVD_TMP> LevelTwos = AllWoTmp.Where(w => w.ParentId == LevelOne.Id);

                foreach (Landaro.Utilities.EF.OPGHVD_TMP LevelTwo in LevelTwos)
                {
                    if (Level == 1) Level = 2;
                    // One grandchild is enough to decide level 2, so the inner loop never goes
                    // past its first item.
                    break;
                }

                if (Level == 2) break;
            }

            return Level;
        }

        /// <summary>
        /// For every order number in a hierarchy string such as "12|7|", recalculates that order's
        /// ChildrenLevelCount and rebuilds the hierarchy strings of all its descendants.
        /// </summary>
        private void SetChildrenLevels(string ParentHierarchy, List<Landaro.Utilities.EF.OPGHVD_TMP> AllWoTmp)
        {
            if (!string.IsNullOrEmpty(ParentHierarchy))
            {
                string[] ParentHierarchySplitted = ParentHierarchy.Split('|');

                if (ParentHierarchySplitted.Count() > 0)
                {
                    foreach (string ArrayItem in ParentHierarchySplitted)
                    {
                        // Splitting "12|7|" gives "12", "7" and a trailing empty item; the empty
                        // item is skipped.
                        if (!string.IsNullOrEmpty(ArrayItem))
                        {
                            int int_ArrayItem = 0;
                            int.TryParse(ArrayItem, out int_ArrayItem);

                            // Lookup is limited to the active company, so an order number from
                            // another company is not matched here.
                            Landaro.Utilities.EF.OPGHVD_TMP ParentWo = AllWoTmp.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == int_ArrayItem).FirstOrDefault();

                            ParentWo.ChildrenLevelCount = CalcChildrenLevels(ParentWo.Id, AllWoTmp);

                            BuildParentHierarchy_Parent2Child(ParentWo.BilagsNr, AllWoTmp);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Brings the inventory transactions of the current order's item lines in line with
        /// LineStatus. All transactions for the company and order number are loaded once through a
        /// separate inventory context, and matching happens in memory. A line with an
        /// identification id, a product number and a matching transaction is updated in place. Any
        /// other item line gets a new transaction through InventoryFunctions.
        /// </summary>
        private void SetInventoryLineStatus(Landaro.Utilities.Inven_trans_line_status LineStatus, Landaro.DAL.db_conn conn)
        {
            List<Landaro.Utilities.EF.OPGLIN_TMP> WoLinesToBe = CurrentWo_TmpHeader.WoLineTmp.ToList();

            if (WoLinesToBe.Count > 0)
            {
                long _identification_id = 0;

                // Fetched with identification id 0 and then passed as the target table when new
                // transactions are created for lines.
                dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, 0);

                using (Landaro.Utilities.EF.LandaroInventoryEntities InventoryContext = new Landaro.Utilities.EF.LandaroInventoryEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroInventoryEntities")))
                {
                    List<Landaro.Utilities.EF.InvenTransactions> InvTrans = InventoryContext.InvenTransactions.Where(w => w.Company == GlobalVar.ActiveId && w.annex_no == CurrentWo_TmpHeader.BilagsNr).ToList();

                    foreach (Landaro.Utilities.EF.OPGLIN_TMP WoLine in WoLinesToBe)
                    {
                        // Lines already sent to invoice are skipped, so their transactions keep
                        // their current status.
                        if (WoLine.is_sendt_to_invoice != true)
                        {
                            int varetype = 0;
                            int.TryParse(WoLine.LinieType.ToString(), out varetype);

                            // Only line type 1 (vare) creates inventory transactions; other line
                            // types are left alone, including their line_action.
                            if (varetype == 1) //vare
                            {
                                _identification_id = 0;

                                long.TryParse(Convert.ToString(WoLine.identification_id), out _identification_id);

                                bool b_create_trans = false;

                                {
                                    if (_identification_id > 0 && !string.IsNullOrEmpty(WoLine.VareNr))
                                    {
                                        Landaro.Utilities.EF.InvenTransactions EfInvTrans = InvTrans.Where(w => w.identification_id == _identification_id).FirstOrDefault();

                                        if (EfInvTrans != null)
                                        {
                                            string LineStatusText = SystemEnums.GetDescription(LineStatus);

                                            // The posting text is the status description followed
                                            // by the order number, for example "<status text>
                                            // (B:1234)".
                                            EfInvTrans.posting_text = LineStatusText + " (B:" + CurrentWo_TmpHeader.BilagsNr + ")"; ;
                                            EfInvTrans.line_status = (int)LineStatus;
                                            EfInvTrans.line_action = 0;
                                            EfInvTrans.order_status = CurrentWo_TmpHeader.OpgStatus;

                                            // Saved per matched line, before the product's stock
                                            // summary is recalculated, so the recalculation sees
                                            // the new line_status.
                                            InventoryContext.SaveChanges();

                                            InventoryFunctions.update_invensum_from_inven_transactions_one_product(WoLine.VareNr, conn.da, false, false);
                                        }
                                        else b_create_trans = true;
                                    }
                                    else b_create_trans = true;


                                    if (b_create_trans)
                                    {
                                        int OpgStatus = 0;
                                        int.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out OpgStatus);

                                        decimal Bundrabat = 0;
                                        decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.BundRabatPct), out Bundrabat);

                                        decimal Kurs = 0;
                                        decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.Kurs), out Kurs);

                                        // The identification id is passed by ref, so the new
                                        // transaction's id comes back in _identification_id and is
                                        // stored on the line below, whatever the call returns.
                                        if (InventoryFunctions.inven_transactions_from_order_lines_list(WoLine, dt_inven_transact, this_order_processing, null, OpgStatus, ref _identification_id, org_wo_line_product, org_wo_line_location, conn.da, conn.cn))
                                        {
                                        }

                                        WoLine.identification_id = _identification_id;
                                    }

                                    // Every processed item line has line_action reset to 0,
                                    // whether its transaction was updated or created.
                                    WoLine.line_action = 0;
                                }
                            }
                        }
                    }
                }

                // Persists the line changes (identification_id, line_action) through the work
                // order context; the inventory context only saved the transaction rows.
                int SaveResult = SaveWorkOrderContext();
            }
        }

        /// <summary>
        /// Same behaviour as SetInventoryLineStatus, but each line's transaction is queried from
        /// the database by its identification id. Updates go through DoUpdate keyed on "id" instead
        /// of Entity Framework.
        /// </summary>
        private void SetInventoryLineStatus_SLOW(Landaro.Utilities.Inven_trans_line_status LineStatus, Landaro.DAL.db_conn conn)
        {
            List<Landaro.Utilities.EF.OPGLIN_TMP> WoLinesToBe = CurrentWo_TmpHeader.WoLineTmp.ToList();

            if (WoLinesToBe.Count > 0)
            {
                long _identification_id = 0;
                DataTable dt = new DataTable();

                foreach (Landaro.Utilities.EF.OPGLIN_TMP WoLine in WoLinesToBe)
                {
                    if (WoLine.is_sendt_to_invoice != true)
                    {
                        int varetype = 0;
                        int.TryParse(WoLine.LinieType.ToString(), out varetype);

                        if (varetype == 1) //vare
                        {
                            _identification_id = 0;

                            long.TryParse(Convert.ToString(WoLine.identification_id), out _identification_id);

                            bool b_create_trans = false;

                            if (_identification_id > 0 && !string.IsNullOrEmpty(WoLine.VareNr))
                            {
                                dt.Clear();
                                dt = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _identification_id);

                                // An existing transaction is updated only when the query returns
                                // exactly one row; zero or several rows lead to creating a new
                                // transaction.
                                if (dt.Rows.Count == 1)
                                {
                                    string LineStatusText = SystemEnums.GetDescription(LineStatus);

                                    dt.Rows[0]["posting_text"] = LineStatusText + " (B:" + CurrentWo_TmpHeader.BilagsNr + ")"; ;
                                    dt.Rows[0]["line_status"] = (int)LineStatus;
                                    dt.Rows[0]["line_action"] = 0;
                                    dt.Rows[0]["order_status"] = CurrentWo_TmpHeader.OpgStatus;

                                    DbFunctionsAll.DoUpdate(dt, 0, dt.Rows.Count, true, "id");

                                    InventoryFunctions.update_invensum_from_inven_transactions_one_product(WoLine.VareNr, conn.da, false, false);
                                }
                                else
                                {
                                    b_create_trans = true;
                                }
                            }
                            else
                            {
                                b_create_trans = true;
                            }

                            if (b_create_trans)
                            {
                                int OpgStatus = 0;
                                int.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out OpgStatus);

                                decimal Bundrabat = 0;
                                decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.BundRabatPct), out Bundrabat);

                                decimal Kurs = 0;
                                decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.Kurs), out Kurs);

                                dt_inven_transact = new DataTable();
                                // Before a transaction is created for a line, the target table is
                                // reloaded using that line's own identification id, which is 0 for
                                // a line that never had a transaction.
                                dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _identification_id);

                                if (InventoryFunctions.inven_transactions_from_order_lines_list(WoLine, dt_inven_transact, this_order_processing, null, OpgStatus, ref _identification_id, org_wo_line_product, org_wo_line_location, conn.da, conn.cn))
                                {

                                }

                                WoLine.identification_id = _identification_id;
                            }

                            WoLine.line_action = 0;
                        }
                    }
                }

                int SaveResult = SaveWorkOrderContext();
            }
        }

        /// <summary>
        /// Saves WorkOrdersContext and returns the number of entries written, or 0 when saving
        /// failed or ten attempts were used up. On a concurrency conflict, the conflicting entry is
        /// reloaded from the database, which replaces its local values and marks it unchanged, and
        /// the save is retried. Validation and other errors are logged by email and not rethrown.
        /// </summary>
        private int SaveWorkOrderContext()
        {
            int RetVal = 0;

            try
            {
                bool RetryValidate;
                int retryCount = 0;

                do
                {
                    retryCount += 1;

                    // Caps the retry loop at 10 attempts, so repeated concurrency conflicts cannot
                    // loop forever.
                    if (retryCount > 10)
                    {
                        break;
                    }

                    RetryValidate = false;

                    try
                    {
                        List<System.Data.Entity.Infrastructure.DbEntityEntry> EntitiesAdded = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Added).ToList<System.Data.Entity.Infrastructure.DbEntityEntry>();
                        List<System.Data.Entity.Infrastructure.DbEntityEntry> EntitiesModified = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Modified).ToList<System.Data.Entity.Infrastructure.DbEntityEntry>();
                        
                        RetVal = WorkOrdersContext.SaveChanges();
                    }
                    catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException ex)
                    {
                        RetryValidate = true;
                        // Single expects exactly one conflicting entry; the reload takes the
                        // stored values, so the pending change to that entity is dropped before
                        // the retry.
                        ex.Entries.Single().Reload();
                    }
                }
                while (RetryValidate);
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                string str = "";

                foreach (System.Data.Entity.Validation.DbEntityValidationResult item in ex.EntityValidationErrors)
                {
                    // Collects every validation error, per entity and property, into one text for
                    // the error log.
                    str += string.Format("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:", item.Entry.Entity.GetType().Name, item.Entry.State);

                    foreach (System.Data.Entity.Validation.DbValidationError subItem in item.ValidationErrors)
                    {
                        str += string.Format("- Property: \"{0}\", Error: \"{1}\"", subItem.PropertyName, subItem.ErrorMessage);
                    }
                }

                // The log file key is the current time as text with "/", spaces and ":" replaced
                // or removed, so it can be used as a name.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs SaveWorkOrderContext (#FULL)", null, str);
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs SaveWorkOrderContext (#FULL)", ex, "");
            }

            return RetVal;
        }

        /// <summary>
        /// Remembers the status the order had when the combo was entered. It only captures while
        /// _currentStatus is -1, so entering the combo again does not overwrite the remembered
        /// value.
        /// </summary>
        private void Cb_wo_status_Enter(object sender, EventArgs e)
        {
            if (_currentStatus == -1) _currentStatus = Cb_wo_status.SelectedIndex;
        }

        /// <summary>
        /// Rejects three status choices and reverts to the remembered status when a record is
        /// current. The rejected choices are: Afsluttet, which must be set from the menu; Til
        /// faktura while some lines are not finished; and Oprettet or lower once the order had a
        /// later status and has lines. The checks compare SelectedIndex with enum values, so the
        /// combo's item order must match OpgaveStatusTypes.
        /// </summary>
        private void Cb_wo_status_AfterCloseUp(object sender, EventArgs e)
        {
            int index = this.Cb_wo_status.SelectedIndex;

            if (Cb_wo_status.SelectedIndex == (int)OpgaveStatusTypes.afsluttet)
            {
                MessageBox.Show("Status Afsluttet kan ikke vælges direkte på opgaves\nKør Afslut opgave fra menuen!", "www.supplier.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                if (_currentrecord != -1)
                {
                    Cb_wo_status.SelectedIndex = _currentStatus;
                }
            }
            else if (Cb_wo_status.SelectedIndex == (int)OpgaveStatusTypes.til_faktura && _isAllLinesOk == false)
            {
                MessageBox.Show("Opgave indeholder linjer, som ikke er færdige/afsluttede!\n\nLinjer er markeret nedenfor med rødt\n- Linjer kan være startet af mobil medarbejder.\n- Linjer kan være startet i medarbejderkladde.", "www.supplier.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                if (_currentrecord != -1)
                {
                    Cb_wo_status.SelectedIndex = _currentStatus;
                }
            }
            else if (_currentStatus > 0 && Cb_wo_status.SelectedIndex <= (int)OpgaveStatusTypes.oprettet && grid_lines.Rows.Count > 0)
            {
                MessageBox.Show("Opgave indeholder linjer, så status kan ikke sættes til oprettet!", "www.supplier.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                if (_currentrecord != -1)
                {
                    Cb_wo_status.SelectedIndex = _currentStatus;
                }
            }
        }

        /// <summary>
        /// Applies a status change. RunStatusChanged must be set and an order row must be active.
        /// The temporary line is removed first, then the header status is saved, then inventory
        /// lines are updated for the new status.
        /// </summary>
        private void Cb_wo_status_ValueChanged(object sender, EventArgs e)
        {
            if (RunStatusChanged && grid_list.ActiveRow != null)
            {
                if (grid_list.ActiveRow.Index == -1)
                {
                    return;
                }

                using (db_conn conn = new db_conn(this.Name))
                {
                    this.RemoveTmpLine(true);

                    int iResult;
                    // A value that does not parse becomes status 0.
                    int.TryParse(Convert.ToString(Cb_wo_status.Value), out iResult);
                    
                    OpgaveStatusTypes ost = (OpgaveStatusTypes)iResult;

                    CurrentWo_TmpHeader.OpgStatus = iResult;

                    this.SaveWorkOrderContext();

                    #region set inventory lines

                    // The status maps to an inventory line status: igang sets goods issued,
                    // pauseret sets goods received, klar_oms and til_faktura set goods delivered,
                    // and afsluttet sets goods invoiced. Any other status saves the header but
                    // leaves inventory unchanged.
                    if (ost == Landaro.Utilities.OpgaveStatusTypes.igang)
                        SetInventoryLineStatus(Inven_trans_line_status.goods_issued, conn);
                    else if (ost == Landaro.Utilities.OpgaveStatusTypes.pauseret)
                        SetInventoryLineStatus(Inven_trans_line_status.goods_received, conn);
                    else if (ost == Landaro.Utilities.OpgaveStatusTypes.klar_oms)
                        SetInventoryLineStatus(Inven_trans_line_status.goods_delivered, conn);
                    else if (ost == Landaro.Utilities.OpgaveStatusTypes.til_faktura)
                        SetInventoryLineStatus(Inven_trans_line_status.goods_delivered, conn);
                    else if (ost == Landaro.Utilities.OpgaveStatusTypes.afsluttet)
                        SetInventoryLineStatus(Inven_trans_line_status.goods_invoiced, conn);

                    #endregion
                }
            }
        }

        /// <summary>
        /// Sets up the responsible-person dropdown. All columns are hidden and each is passed to
        /// GridFilter.@default. Then only Username and Name are shown, at positions 1 and 2. A
        /// click selects a single whole row.
        /// </summary>
        private void Cb_responsible_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            this.Cb_responsible.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.Cb_responsible.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band0 = e.Layout.Bands[0];

            for (int index = 0; index <= band0.Columns.Count - 1; index++)
            {
                band0.Columns[index].Hidden = true;
                GridFilter.@default = band0.Columns[index];
            }

            i++;
            band0.Columns["Username"].Header.Caption = "Bruger";
            band0.Columns["Username"].Width = 100;
            band0.Columns["Username"].Header.VisiblePosition = i;
            band0.Columns["Username"].Hidden = false;
            band0.Columns["Username"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["Name"].Header.Caption = "Navn";
            band0.Columns["Name"].Width = 150;
            band0.Columns["Name"].Header.VisiblePosition = i;
            band0.Columns["Name"].Hidden = false;
            band0.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Sets the order's responsible employee and dimension from the selected employee number.
        /// When no dimension is found (empty string), neither the responsible employee nor the
        /// dimension is changed.
        /// </summary>
        private void Cb_responsible_ValueChanged(object sender, EventArgs e)
        {
            string _dim = "";

            object ovalue = Cb_responsible.Value;
            int employee_no;
            int.TryParse(Convert.ToString(ovalue), out employee_no);
            _dim = global.get_dim_from_employee(employee_no);

            if (!string.IsNullOrEmpty(_dim))
            {
                CurrentWo_TmpHeader.OpgAnsvarlig = employee_no;

                // A dimension of "0" is stored as an empty dimension.
                if (_dim.Trim() == "0")
                    CurrentWo_TmpHeader.Dim = "";
                else
                    CurrentWo_TmpHeader.Dim = _dim.ToString();
            }
        }

        /// <summary>
        /// With the departments module licensed, fills the department from the chosen type's
        /// department cell, but only when no department is entered yet. Errors are ignored.
        /// </summary>
        private void Cb_type_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                if (LicenseUtils.ModDepartments)
                {
                    if (Cb_departments.Text == "")
                    {
                        if (Cb_type.ActiveRow != null)
                        {
                            Cb_departments.Value = Cb_type.ActiveRow.Cells["department"].Value;
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
