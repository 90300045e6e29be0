/*
 * Holds the work order form's toolbar commands and control handlers. These cover deleting,
 * archiving, printing, searching, sorting and merging lines, copying or moving lines, changing
 * stock locations, and keeping status, responsible employee and mobile sync in step. Many handlers
 * work on CurrentWo_TmpHeader and CurrentWo_TmpLines, which other parts of the form fill. They
 * save pending edits through SaveWorkOrderContext before reading or changing the same rows with
 * db_conn commands. A status change in the combo runs ValueChanged, which saves the header and
 * then calls SetInventoryLineStatus to rewrite or create inventory transactions for item lines.
 * Handlers that change many rows end with Refresh_wo_listview, and several share _runWaitForm and
 * the GlobalVar print settings.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.prompt;
using Landaro.Parameters;
using Landaro.ThirdParty.LandaroMobile;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Landaro.Reports;
using Landaro.MailService;
using Landaro.ThirdParty.Apacta;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using Size = System.Drawing.Size;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Handlers and tool commands that the designer and the toolbar of Work_order_2024 name, taken
    /// over from the earlier work order forms.
    /// </summary>
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Read by Cb_wo_status_AfterCloseUp and ToolClick_to_archive to refuse a status or
        /// archiving while it is false. Nothing in this file sets it, so it keeps whatever value
        /// the rest of the form gives it.
        /// </summary>
        bool _isAllLinesOk = false;

        /// <summary>
        /// Rebinds grid_notes to the text archive entries of the current order. It clears the
        /// grid's data bindings first. When there is no header or its BilagsNr is not above zero,
        /// the grid is left without the notes binding.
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
            // A null header leaves iBillag at 0, which skips the load below, so a form with no
            // order loaded shows no notes.
            if (CurrentWo_TmpHeader != null) {
                iBillag = CurrentWo_TmpHeader.BilagsNr;
            }

            if (iBillag > 0)
            {
                // Entries are fetched for module and form "Arbejdsordre" and keyed by the order
                // number as text, newest first by c_date. The returned table must be named
                // TextArchiv, because the binding source below selects it by that name as its
                // DataMember.
                _dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Arbejdsordre", "Arbejdsordre", iBillag.ToString(), "c_date DESC", da);

                _dsnotes.Tables.Add(_dtnotes);
                // AcceptChanges marks every loaded row as unchanged, so only edits made in the
                // grid afterwards count as modifications.
                _dsnotes.AcceptChanges();

                _bsnotes.DataSource = _dsnotes;
                _bsnotes.DataMember = "TextArchiv";

                grid_notes.SetDataBinding(_bsnotes, "");

                grid_notes.Refresh();
            }
        }

        /// <summary>
        /// Opens the active note's long text in an editor dialog and writes it back on OK.
        /// grid_notes must have an active row, because its cell is read before the dialog opens.
        /// The returned string is always empty; the result lives in the grid cell.
        /// </summary>
        private string Note_dialog_popup()
        {
            string strRetVal = "";
            NotatForm NewNote_form = new NotatForm();
            NewNote_form.tbNotat.Text = grid_notes.ActiveRow.Cells["longtext"].Value.ToString();
            NewNote_form.tbNotat.Select(0, 0);
            if (NewNote_form.ShowDialog() == DialogResult.OK)
            {
                // UpdateData pushes the edited cell value into the bound notes table at once,
                // instead of waiting for the row to lose focus.
                grid_notes.ActiveRow.Cells["longtext"].Value = NewNote_form.tbNotat.Text;
                grid_notes.UpdateData();
            }
            NewNote_form.Dispose();
            return strRetVal;
        }

        /// <summary>
        /// Shows the current line's remark read-only. The dialog result is ignored and the method
        /// returns an empty string, so nothing is written back.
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

        // The line's description; the edited text is written to the active line on OK.
        private string Description_dialog_popup()
        {
            return LineText_dialog_popup("Beskrivelse", "description", CurrentWo_TmpLine.description);
        }

        // The line's internal note; the edited text is written to the active line on OK.
        private string InternalNote_dialog_popup()
        {
            return LineText_dialog_popup("Intern note", "note", CurrentWo_TmpLine.note);
        }

        // Gives the lines of the order the numbers 1, 2, 3 ... in their present order.
        private void Renumber_lines(int _bilagsNo)
        {
            using (var a = new Landaro.DAL.db_conn(this.Name))
            {
                // The CTE selects this order's lines for the active company and numbers them by
                // the present LinieNr. Updating the CTE writes RN into the base table. For
                // example, stored numbers 2, 5 and 9 become 1, 2 and 3. The order is picked by
                // BilagsNr here, while Renumber_lines_of_open_order picks it by wo_head_id.
                string _sql_command = "With cte As ( " +
                    "SELECT *, ROW_NUMBER() OVER (ORDER BY LinieNr) AS RN FROM OPGLIN_TMP " +
                    "WHERE (BilagsNr = @bilagsnr) AND (Company = @company) ) " +
                    "UPDATE cte SET LinieNr = RN;";
                a.da.UpdateCommand = a.cn.CreateCommand();
                a.da.UpdateCommand.CommandText = _sql_command;
                a.da.UpdateCommand.Parameters.AddWithValue("@bilagsnr", _bilagsNo);
                a.da.UpdateCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                try
                {
                    a.da.UpdateCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // A failure is only shown in a message box. The method returns normally, so
                    // callers such as Move_line_to_another_wo_Click go on to recalculate totals.
                    Landaro.Utilities.LandaroMessageBox.Show(ex.Message, "Re-nummerer linjer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // Prints the picking list of the active order; true when it was printed.
        private bool Print_wo_order_pluk_list()
        {
            bool result = false;
            if (Grid_list.ActiveRow == null) return result;

            // The report settings for the picking list are read with the fixed country code "dk".
            // Their NumCopies becomes the default copy count in the dialog.
            string currentCountryCode = "dk";
            ReportDetailData reportDetail = ReportDetail.GetReportDetail(null, "AO_plukliste", 0, null, 0, currentCountryCode);
            PromptPrint_picklist promptPrint_picklist_dialog = new PromptPrint_picklist(false);
            promptPrint_picklist_dialog.tbNumberOfCopies.Value = reportDetail.NumCopies;
            DialogResult dialogResult = promptPrint_picklist_dialog.ShowDialog();
            // Any dialog result other than OK stores -1 as the output type, which fails the range
            // check below, so nothing is printed and the method returns false.
            GlobalVar.PrintOutputTo = dialogResult == DialogResult.OK ? promptPrint_picklist_dialog.cbPrintTypeOutput.SelectedIndex : -1;
            // The copy count is parsed from the dialog's control value. A value that does not
            // parse gives 0 copies, and that is what is stored in GlobalVar.PrintCopies.
            int.TryParse(Convert.ToString(promptPrint_picklist_dialog.tbNumberOfCopies.Value), out int copies);
            GlobalVar.PrintCopies = copies;
            promptPrint_picklist_dialog.Dispose();

            // Only output types 0 and 1 are printed.
            if (GlobalVar.PrintOutputTo > -1 && GlobalVar.PrintOutputTo < 2)
            {
                // The voucher number comes from the BilagsNr cell of the active list row, not from
                // CurrentWo_TmpHeader. A cell that does not parse prints voucher 0.
                int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value), out var voucherNo);
                try
                {
                    ReportsWorkOrder reportsWorkOrder = new ReportsWorkOrder(reportDetail);
                    // result only becomes true when the report call returns true. An exception is
                    // shown in a message and leaves result false.
                    result = reportsWorkOrder.print_work_order_pick_list(reportDetail, voucherNo,
                        GlobalVar.PrintCopies, currentCountryCode, "Plukliste", true, 3, true, true, false);
                }
                catch (Exception ex)
                {
                    LandaroMessageBox.Show("Fejl i arbejdsordre plukliste udskrivning [ Fejl: " + ex.Message + " ]");
                }
            }
            return result;
        }

        /// <summary>
        /// Edits a text field of the active line in the shared note dialog. On OK with an active
        /// line, the text goes into cell column_key and is committed with UpdateData. Cancel or no
        /// active row returns an empty string and leaves the grid unchanged. The caller passes the
        /// starting text from CurrentWo_TmpLine, not from the grid cell.
        /// </summary>
        private string LineText_dialog_popup(string caption, string column_key, string text)
        {
            string strRetVal = "";
            var NewText_form = new NotatForm { Text = caption };
            NewText_form.tbNotat.Text = text;
            NewText_form.tbNotat.Select(0, 0);
            if (NewText_form.ShowDialog() == DialogResult.OK && GridLines.ActiveRow != null)
            {
                strRetVal = NewText_form.tbNotat.Text;
                GridLines.ActiveRow.Cells[column_key].Value = strRetVal;
                GridLines.UpdateData();
            }
            NewText_form.Dispose();
            return strRetVal;
        }

        /// <summary>
        /// Brings the inventory transactions of the order's item lines in line with a work order
        /// status. It updates each matching transaction in place, or creates one when the line has
        /// none. The caller passes the open connection used for the table and stock sum helpers.
        /// </summary>
        private void SetInventoryLineStatus(Inven_trans_line_status LineStatus, db_conn conn )
        {
            // ToList gives a separate list, so the loop is not affected by changes to
            // CurrentWo_TmpLines while it runs. An order with no lines does no work and skips the
            // final save.
            List<OPGLIN_TMP> LinTmpToSet = CurrentWo_TmpLines.ToList();

            if (LinTmpToSet.Count > 0)
            {
                long _identification_id = 0;

                DataTable dtInven = new DataTable();
                // The transaction table is loaded for identification id 0 and then handed to the
                // creation call below as its working table.
                dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, 0);
                using (LandaroInventoryEntities context2 = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", System.Reflection.MethodBase.GetCurrentMethod().Name)))
                {
                    // One query loads all transactions of this order for the active company,
                    // matched by annex_no = BilagsNr. The per-line lookups below search that
                    // in-memory list instead of querying again.
                    List<InvenTransactions> EF_InvenTransactions = context2.InvenTransactions.Where(w => w.Company == GlobalVar.ActiveId &&
                                                                                w.annex_no == CurrentWo_TmpHeader.BilagsNr).ToList();

                    foreach (OPGLIN_TMP LineTmp in LinTmpToSet)
                    {
                        // Lines already sent to invoice are left alone. A null flag counts as not
                        // sent, through GetValueOrDefault.
                        if (!LineTmp.is_sendt_to_invoice.GetValueOrDefault())
                        {                            
                            int iType;
                            // Only LinieType 1 is handled. Lines of any other type, or whose type
                            // does not parse (giving 0), keep their transactions and their
                            // line_action.
                            int.TryParse(LineTmp.LinieType.ToString(), out iType);
                            if (iType == 1) //--> Vare
                            {
                                _identification_id = 0;
                                long.TryParse(System.Convert.ToString(LineTmp.identification_id), out _identification_id);
                                bool blCreateInvTransaction = false;
                                // A stored transaction is looked up only when the line has a
                                // positive identification id and an item number. Otherwise, or
                                // when no match is found in the loaded list, a new transaction is
                                // created.
                                if (_identification_id > 0 && !string.IsNullOrEmpty(LineTmp.VareNr))
                                {
                                    InvenTransactions ivt = EF_InvenTransactions.Where(w => w.Company == GlobalVar.ActiveId && w.identification_id == _identification_id).FirstOrDefault();

                                    if (ivt != null)
                                    {
                                        string status_description = SystemEnums.GetDescription(LineStatus);
                                        // The posting text is the status description followed by
                                        // the order number. For example, a description "Igang" and
                                        // BilagsNr 1234 give "Igang (B:1234)".
                                        ivt.posting_text = status_description + " (B:" + CurrentWo_TmpHeader.BilagsNr.ToString() + ")";
                                        ivt.line_status = (int)LineStatus;
                                        ivt.line_action = (int)Inven_trans_line_action.Unchanged;
                                        ivt.order_status = CurrentWo_TmpHeader.OpgStatus;
                                        // The change is saved per matched line. The product's
                                        // stock sum is then rebuilt from its transactions, so the
                                        // sum reflects the new status before the next line is
                                        // handled.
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
                                    // Header values are parsed through strings, so a null or
                                    // unparsable status, discount or rate becomes 0.
                                    int.TryParse(System.Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out wo_status); //--> Incoming value based on DB -> Not necessary to check active status for this table!
                                    decimal order_discount = 0;
                                    decimal.TryParse(System.Convert.ToString(CurrentWo_TmpHeader.BundRabatPct), out order_discount);
                                    decimal exchange_rate = 0;
                                    decimal.TryParse(System.Convert.ToString(CurrentWo_TmpHeader.Kurs), out exchange_rate);

                                    // The helper writes the new transaction's id back through the
                                    // ref argument. Storing it on the line lets a later status
                                    // change find the transaction in the lookup above instead of
                                    // creating another.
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
                // This single save after the loop persists the identification_id and line_action
                // values set on the lines. The transaction changes were already saved per line
                // through the inventory context.
                SaveWorkOrderContext();
            }
        }

        /// <summary>
        /// Remembers the combo's index when it gains focus, but only while the stored value is -1.
        /// Once set, later entries keep the first value until something else resets it to -1.
        /// AfterCloseUp uses it to undo refused choices.
        /// </summary>
        private void Cb_wo_status_Enter(object sender, EventArgs e)
        {
            if (WoStatusSelectedIndex == -1) {
                WoStatusSelectedIndex = Cb_wo_status.SelectedIndex;                
            }
        }

        /// <summary>
        /// Refuses some status choices right after the drop-down closes and restores the remembered
        /// index. A restore only happens when an index was remembered; otherwise the refused choice
        /// stays selected.
        /// </summary>
        private void Cb_wo_status_AfterCloseUp(object sender, EventArgs e)
        {
            int wo_status;
            int.TryParse(Cb_wo_status.SelectedIndex.ToString(), out wo_status);

            // Index 6 is always refused with a message, whatever the order contains.
            if (Cb_wo_status.SelectedIndex == 6)
            {
                LandaroMessageBox.Show("Status Afsluttet kan ikke vælges direkte på opgaves\nKør Afslut opgave fra menuen!", "www.landaro.dk",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Asterisk);
                if (WoStatusSelectedIndex != -1)
                {
                    Cb_wo_status.SelectedIndex = WoStatusSelectedIndex;
                }
            }
            else if (Cb_wo_status.SelectedIndex == 5 && !_isAllLinesOk)
            {
                LandaroMessageBox.Show("Opgave indeholder linjer, som ikke er færdige/afsluttede!\n\nLinjer er markeret nedenfor med rødt\n- Linjer kan være startet af mobil medarbejder.\n- Linjer kan være startet i medarbejderkladde.", "www.landaro.dk",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Asterisk);
                if (WoStatusSelectedIndex != -1)
                {
                    Cb_wo_status.SelectedIndex = WoStatusSelectedIndex;
                }
            }
            else if (WoStatusSelectedIndex > 0 && Cb_wo_status.SelectedIndex <= 0 && GridLines.Rows.Count > 0)
            {
                LandaroMessageBox.Show("Opgave indeholder linjer, så status kan ikke sættes til oprettet!", "www.landaro.dk",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Asterisk);
                if (WoStatusSelectedIndex != -1)
                {
                    Cb_wo_status.SelectedIndex = WoStatusSelectedIndex;
                }
            }
        }

        /// <summary>
        /// Applies a new status to the order when the list has an active row. It saves the header,
        /// tells the mobile service when that is enabled, and for five statuses updates the
        /// inventory transactions through SetInventoryLineStatus on one shared connection.
        /// </summary>
        private void Cb_wo_status_ValueChanged(object sender, EventArgs e)
        {

            if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    // RemoveTmpLine(true) runs before the status is compared, on every value
                    // change while a list row is active.
                    RemoveTmpLine(true);

                    int wo_status;
                    // The combo's Value, not its SelectedIndex, is parsed into the status. A value
                    // that does not parse gives status 0.
                    int.TryParse(System.Convert.ToString(Cb_wo_status.Value), out wo_status);

                    // Nothing is written when the header already holds this status. Because of
                    // this, the restore done in AfterCloseUp causes no save or inventory update
                    // when it returns to the stored status.
                    if (CurrentWo_TmpHeader.OpgStatus != wo_status)
                    {
                        OpgaveStatusTypes newStatus = (OpgaveStatusTypes)wo_status;

                        CurrentWo_TmpHeader.OpgStatus = wo_status;
                        // The header is saved before the mobile call and the inventory update, so
                        // a failure in either of those leaves the new status stored.
                        SaveWorkOrderContext();

                        // Tilmeldt til LandaroMobile
                        if (Parameters.company_settings.mobil_app_status && Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
                        {
                            LandaroMobileAPI.ApiPatchWorkOrdersStatusOnID(CurrentWo_TmpHeader.mobil_id, wo_status);
                        }

                        // Statuses without a case here change only the header, and their inventory
                        // transactions stay as they were.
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
        /// Lays out the responsible employee drop-down. Every column is hidden and given the
        /// drop-down filter, then Initials and Name are shown at positions 1 and 2. Clicking a cell
        /// selects the whole single row.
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

        private void Cb_responsible_AfterCloseUp(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the order's responsible employee and dimension from the chosen employee, and can
        /// push the change to the mobile service. A value that does not parse gives employee id 0.
        /// </summary>
        private void Cb_responsible_ValueChanged(object sender, EventArgs e)
        {
            int employee_id;
            string wo_dim = "";
            int.TryParse(System.Convert.ToString(Cb_responsible.Value), out employee_id);
            // An empty dimension from the lookup leaves both the responsible employee and Dim on
            // the header unchanged.
            wo_dim = global.get_dim_from_employee(employee_id);
            if (!string.IsNullOrEmpty(wo_dim)) {
                CurrentWo_TmpHeader.OpgAnsvarlig = employee_id;
                // A trimmed "0" is stored as an empty Dim. For example, " 0 " becomes "", while
                // "12" is stored as "12".
                if (wo_dim.Trim() == "0")
                {
                    CurrentWo_TmpHeader.Dim = "";
                }
                else
                {
                    CurrentWo_TmpHeader.Dim = wo_dim.ToString();
                }
            }

            // This check does not test mobil_app_status. It runs even when the dimension lookup
            // above left the header unchanged.
            if (Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
            {
                Medarbejder emp = list_employees.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Id == employee_id);
                if (emp != null)
                {
                    string mobil_employ_id = emp.mobil_id;
                    // An employee without a mobile id is sent as the text null inside quotes. That
                    // gives a body such as {"id": "w1","responsibleId": "null"}.
                    if (string.IsNullOrEmpty(mobil_employ_id))
                    {
                        mobil_employ_id = "null";
                    }

                    string mobil_wo_id = CurrentWo_TmpHeader.mobil_id;
                    // The JSON body is built by string concatenation, with remove_unwanted_char
                    // applied to both ids before they are placed inside quotes.
                    string dataToSend = "{\"id\": \"" + LandaroMobileFunctions.remove_unwanted_char(mobil_wo_id) + "\",\"responsibleId\": \"" + LandaroMobileFunctions.remove_unwanted_char(mobil_employ_id) + "\"}";
                    bool posted = LandaroMobileAPI.ApiPostPutWorkOrdersOnID(ref mobil_wo_id, dataToSend, "PUT");
                    // The header is saved only in this branch, after the PUT, whatever the call
                    // returned. With another provider, or no employee found in list_employees, the
                    // header change is not saved here.
                    SaveWorkOrderContext();
                }
            }
        }

        /// <summary>
        /// Fills the department from the chosen job type's department cell. This only happens with
        /// the departments licence, an empty department text and an active job type row. Any
        /// exception is swallowed.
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
        /// Lays out the job type drop-down: every column is hidden and filtered, then only name is
        /// shown as "Jobtype", sorted ascending and read-only.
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

        /// <summary>
        /// Deletes the order selected in the list after a lock check and confirmations. Orders with
        /// lines go through a batch/serial check, and their transactions, inventory and line data
        /// are removed. An order without lines only has its header removed through the context. If
        /// deletion went ahead, the mobile service is notified, employees and documents are
        /// removed, the list is refreshed and the toolbar is reset.
        /// </summary>
        private void ToolClick_delete()
        {

            // Exactly one selected row with an active row is required; otherwise the command does
            // nothing.
            if (Grid_list.ActiveRow != null && Grid_list.Selected.Rows.Count == 1)
            {

                // The current order is reloaded first, so the checks below use the header and
                // lines of the selected row.
                Get_current_wo(0, true);

                bool qQuery = false;
                string qQuerySpering = "";
                try
                {
                    // A locked order is not deleted; its LockedBy value is shown in the popup at
                    // the end. An exception while reading the lock is logged and the order is
                    // treated as unlocked.
                    if (CurrentWo_TmpHeader.Locked.GetValueOrDefault())
                    {
                        qQuery = true;
                        qQuerySpering = CurrentWo_TmpHeader.LockedBy;
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                       "work_order_2021.cs ultraToolbarsManager1_ToolClick (#delline)", ex, "");
                }

                if (qQuery == false)
                {
                    int doDelOrder = 0;
                    if (CurrentWo_TmpLines.Count > 0)
                    {
                        // With the batch/serial licence, the first line that has either number
                        // stops the deletion. Without the licence, an order with lines always goes
                        // on to the confirmation.
                        if (LicenseUtils.BatchSerie)
                        {
                            bool b = false;
                            OPGLIN_TMP lin = new OPGLIN_TMP();
                            foreach (OPGLIN_TMP cWO_line in CurrentWo_TmpLines)
                            {
                                if (!string.IsNullOrEmpty(cWO_line.serial_number) || !string.IsNullOrEmpty(cWO_line.batch_number))
                                {
                                    b = true;
                                    lin = cWO_line;
                                    break;
                                }
                            }

                            if (b == false)
                            {
                                doDelOrder = 1;
                            }
                            else if (b == true)
                            {
                                doDelOrder = 0;
                                // The message shows LinieNr plus one; for example, a stored 2
                                // appears as 3.
                                LandaroMessageBox.Show("Linjenr( " + (lin.LinieNr + 1) + ") med batch/serie -nr. angivet, kan ikke slettes!." +
                                                    "\nBatch/Serie [ " + lin.batch_number + "/" + lin.serial_number + " ]" +
                                                    "\n\nIndlæs ordre og" +
                                                    "\nFjern batch/serie -nr. fra linjen!" +
                                                    "\n-Højreklik og vælg [Vis/angiv batch/serie -nr.]", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            doDelOrder = 1;
                        }


                        if (doDelOrder != 0)
                        {
                            // Answering No to the double-check sets the flag back to 0, which
                            // skips all cleanup below.
                            if (PromptMsg_doublecheck.yes_no("Slet arbejdsordre med linjer.",
                                    "Arbejdsordre:" + CurrentWo_TmpHeader.BilagsNr + " (" + CurrentWo_TmpHeader.FakKundeNavn + ") indeholder linjer." + Environment.NewLine + "Ønsker du at slette arbejdsordre og linjer ?"
                                    ) == DialogResult.Yes)
                            {
                                using (var cnTemp = new db_conn(Name))
                                {
                                    // The order's lines are read before their transactions are
                                    // deleted and are then passed to the inventory update, so
                                    // stock can be recomputed for those lines.
                                    DataTable dtWoLinsForAnnexNr = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(CurrentWo_TmpHeader.Id, cnTemp.da);


                                    List<int> intList = new List<int> { 7, 22, 23, 24, 25, 26 };
                                    // Transactions of this order number are deleted for the six
                                    // type codes in intList only.
                                    db_inven_transactions_func.delete_inven_transactions_by_annex_no(CurrentWo_TmpHeader.BilagsNr, intList, 0, cnTemp.da, cnTemp.cn);

                                    InventoryFunctions.update_inventory_from_inven_transactions(dtWoLinsForAnnexNr,true, cnTemp.da);

                                    // The temporary voucher data and the OPGLIN_DEL rows are
                                    // removed by the order's header id.
                                    DBOpgavebilagFunc.SletTempBilagOpgave(CurrentWo_TmpHeader.Id);
                                    db_work_order_func.delete_OPGLIN_DEL_on_wo_head_id(CurrentWo_TmpHeader.Id, cnTemp.da, cnTemp.cn);
                                    try
                                    {
                                        // The mobile service is told about the deletion according
                                        // to the provider setting; provider values without a case
                                        // do nothing. Errors are logged and do not stop the
                                        // deletion.
                                        if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                        {
                                            switch (company_settings.mobil_app_provider.ToLower())
                                            {
                                                case "apacta":
                                                    runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, CurrentWo_TmpHeader.Id, company_settings.mobil_app_data_06);
                                                    break;

                                                case "arkamobile":
                                                    LandaroMobileAPI.ApiDeleteWorkOrdersOnID(CurrentWo_TmpHeader.mobil_id, true);
                                                    break;

                                            }

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                           "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Arkiv Apacta lukke ved afslut arbejdsordre)",
                                           ex, Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr);
                                    }
                                }
                            }
                            else
                            {
                                doDelOrder = 0;
                            }
                        }
                    }
                    else if (LandaroMessageBox.Show("Vil du slette " + CurrentWo_TmpHeader.BilagsNr + " til kunde: ( " + CurrentWo_TmpHeader.FakKundeNavn + " ) ?", " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        OPGHVD_TMP cWoHead = WorkOrdersContext.OPGHVD_TMP.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).First();
                        WorkOrdersContext.OPGHVD_TMP.Remove(cWoHead);
                        // The return value of SaveWorkOrderContext becomes the flag, so a zero
                        // result skips all cleanup below.
                        doDelOrder = SaveWorkOrderContext();
                    }
                    
                    if (doDelOrder != 0)
                    {
                        using (var db = new db_conn(Name))
                        {
                            try
                            {
                                // For an order with lines, the provider call above has already run
                                // once; this block runs it again for every deleted order.
                                if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                {
                                    switch (company_settings.mobil_app_provider.ToLower())
                                    {
                                        case "apacta":
                                            runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, CurrentWo_TmpHeader.Id, company_settings.mobil_app_data_06);
                                            break;

                                        case "arkamobile":
                                            LandaroMobileAPI.ApiDeleteWorkOrdersOnID(CurrentWo_TmpHeader.mobil_id, true);
                                            break;


                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                   "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved slet)", ex, "");
                            }
                        }

                         
                        // Each cleanup step below has its own try block, so a failure in one does
                        // not stop the next. Errors are logged.
                        using (var db = new db_conn(Name))
                        {
                             
                            try
                            {
                                if (Grid_list.ActiveRow != null)
                                {
                                    // The order's employee links are deleted by header id. A
                                    // failure is logged and the document step below still runs.
                                    db_work_order_func.delete_work_order_employees_by_hvd_id(CurrentWo_TmpHeader.Id, db.da, db.cn);
                                }
                            }
                            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#slet medarbejdere)", ex, Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr); }

                            try
                            {
                                if (Grid_list.ActiveRow != null)
                                {

                                    string _doc_folder = "";
                                    // With the document folder feature on, the folder path comes
                                    // from the list row's doc_folder_path cell. An empty cell
                                    // falls back to the path text box.
                                    if (Parameters.generally_settings.doc_folder_wo_active)
                                    {
                                        _doc_folder = Grid_list.ActiveRow.Cells["doc_folder_path"].Text;
                                        if (string.IsNullOrEmpty(_doc_folder))
                                            _doc_folder = TbxDocFolderPath.Text;
                                    }

                                    bool docexit = false;
                                    int noOfDocInDb = 0;
                                    int noOfDocInDirectory = 0;
                                    if (Parameters.generally_settings.doc_folder_wo_active)
                                        noOfDocInDirectory = Document_tools.CountFilesInDirectory(_doc_folder);

                                    // The database count comes back through noOfDocInDb. Files in
                                    // the folder are counted only when the folder feature is on.
                                    docexit = db_documents_func.document_exist(CurrentWo_TmpHeader.FakKundeNr, 1, 3, CurrentWo_TmpHeader.BilagsNr.ToString(), db.da, ref noOfDocInDb);


                                    // Both counts are added; for example, 2 stored documents and 1
                                    // folder file give 3 and mark documents as present.
                                    int totalCount = noOfDocInDb + noOfDocInDirectory;
                                    if (totalCount > 0)
                                        docexit = true;

                                    // The ribbon is updated with the counts from before the
                                    // deletion below, so it can still show documents for the
                                    // removed order.
                                    RibbonMenu.Documents(ultraToolbarsManager1, "documents", docexit, totalCount, _image_documents_exits, _image_documents);


                                    if (docexit)
                                    {
                                        DataTable dtDocs = new DataTable();
                                        dtDocs = db_documents_func.get_documents(CurrentWo_TmpHeader.FakKundeNr, 1, 3, CurrentWo_TmpHeader.BilagsNr.ToString(), db.da);

                                        // Only the database document rows are deleted, each in its
                                        // own try block. Files in the folder are counted above but
                                        // not removed here.
                                        for (var i = 0; i <= dtDocs.Rows.Count - 1; i++)
                                        {
                                            try { DbFunctionsAll.DoDelete(dtDocs, i, "DocumentId"); }
                                            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#slet dokumenter)", ex, Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr); }
                                        }
                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#slet dokumenter)", ex, Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr);
                            }
                        }

                        // After the list is refreshed, the toolbar depends on whether any orders
                        // remain. With rows, loading and line deletion stay in the first key list;
                        // with none, they move to the second list.
                        Refresh_wo_listview("ToolClick_delete");

                        if (Grid_list.Rows.Count > 0)
                        {
                            MenuClass.ToolbarManagerEnableDisable(
                                "add|indlæs|delline|refresh|printoversigt",
                                "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist",
                                                       ultraToolbarsManager1);
                        }
                        else
                        {
                            MenuClass.ToolbarManagerEnableDisable(
                                "add|refresh",
                                "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere|wo_orderpickinglist",
                                                       ultraToolbarsManager1);
                        }
                    }
                }
                else if (qQuery == true)
                {
                    MessageBoxLandaro_popup.Show(DesktopAlert_header,
                                    "Arbejdsordre er låst!",
                                    "Arbejdsordre er låst af " + qQuerySpering,
                                    "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                }
            }
        }

        /// <summary>
        /// Refreshes the order list, with a small wait form when WithLoader is true.
        /// ScrollToSelectedRow is passed on to Refresh_wo_listview.
        /// </summary>
        private void ToolClick_refresh(bool WithLoader, bool ScrollToSelectedRow)
        {


            if (WithLoader)
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Opdater.. [ Arbejdsordre ]..");
            }

            Refresh_wo_listview(true, true, "ToolClick_refresh", true, true, ScrollToSelectedRow, true);

            if (WithLoader)
            {
                _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]");
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }

        }

        /// <summary>
        /// Prints the chosen draft reports for the open order and can then mail the produced files.
        /// With several reports, the user picks them in a dialog; a single report is used directly;
        /// with none, only a popup is shown.
        /// </summary>
        private void ToolClick_print_draft()
        {
            using (var db = new db_conn(Name))
            {
                DataTable dtRapporter_header = new DataTable();
                dtRapporter_header = db_reports_func.get_report_multi_reports(1, 4, db.da);
                DataTable dtRapporterValg = new DataTable();

                if (dtRapporter_header.Rows.Count > 1)
                {
                    ArbejdsordreMultiprint fRapporter_valg = new ArbejdsordreMultiprint(4);
                    fRapporter_valg.ShowDialog();
                    if (fRapporter_valg.DialogResult == DialogResult.OK)
                    {
                        dtRapporterValg = fRapporter_valg._dtRapporterValg.Copy();
                        fRapporter_valg.Dispose();
                    }
                    else
                    {
                        fRapporter_valg.Dispose();
                    }
                }
                else if (dtRapporter_header.Rows.Count == 1)
                {
                    dtRapporterValg = dtRapporter_header.Copy();
                }

                if (dtRapporterValg.Rows.Count > 0)
                {
                    // Tab switching, the form stamp and the save happen only when validation
                    // passes. Printing goes on either way.
                    if (Validate_InvoiceLines(true, true))
                    {
                        if (mcTab.SelectedTab.Index != 1)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[1];
                            mcTab.ActiveTab = mcTab.Tabs[1];
                        }

                        if (tcThisBilag.SelectedTab.Index != 0)
                        {
                            tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                            tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                        }

                        this.Tag = Landaro.Utilities.tools.UnikFormStamp().ToString();
                        SaveWorkOrderContext();
                    }

                    // EDI_Exist follows the documents licence and decides whether the mail
                    // handling below runs.
                    bool EDI_Exist = false;
                    if (LicenseUtils.Documents)
                    {
                        EDI_Exist = true;
                    }
                    else
                    {
                        EDI_Exist = false;
                    }

                    PromptPrint fPromptPrint = new PromptPrint();
                    // The edi output type is removed from the print dialog's choices.
                    List<RepOutputType> RemoveFromList = new List<RepOutputType>
                    {
                        RepOutputType.edi
                    };
                    fPromptPrint.RemoveFromList = RemoveFromList;
                    fPromptPrint.tbNumberOfCopies.Value = 1;
                    DialogResult Svar_fPromptPrint = fPromptPrint.ShowDialog();
                    // OK takes the chosen output and copies. Cancel stores the cancel value in
                    // both settings. Any other result prints once to the emaily output.
                    if (Svar_fPromptPrint == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = fPromptPrint.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)fPromptPrint.tbNumberOfCopies.Value;
                    }
                    else if (Svar_fPromptPrint == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = (int)RepOutputType.cancel;
                        GlobalVar.PrintCopies = (int)RepOutputType.cancel;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = (int)RepOutputType.emaily;
                        GlobalVar.PrintCopies = 1;
                    }

                    fPromptPrint.Dispose();

                    // The mail file list is emptied before the reports run. Each mail branch below
                    // acts only when the list is not empty.
                    GlobalVar.files_to_mail = new List<string>();

                    // This if has no braces, so it governs only the report loop. The mail checks
                    // below still run after a cancel.
                    if (GlobalVar.PrintOutputTo != (int)RepOutputType.cancel)
                    foreach (DataRow dr in dtRapporterValg.Rows)
                    {
                        string culture = "dk";
                        string FromModule = "Arbejdsordre";

                        ReportDetailData LandaroSetReportVal = ReportDetail.GetReportDetail(null, dr["ReportName"].ToString(), null, null, null, culture);

                        LandaroSetReportVal.FromModule = FromModule;

                        LandaroSetReportVal.NumCopies = GlobalVar.PrintCopies;

                        // Each selected report is printed for the form's BilagsNr. The
                        // invoiced-lines toggle is passed on, so the draft follows the current
                        // line view.
                        ReportsWorkOrder.print_work_order(LandaroSetReportVal, BilagsNr, 1, culture, false, _show_noshow_invoiced_lines, false, db.da);
                    }

                    if (EDI_Exist)
                    {
                        RepOutputType rapOutputType = (RepOutputType)GlobalVar.PrintOutputTo;
                        if (rapOutputType == RepOutputType.email)
                        {
                            if (GlobalVar.files_to_mail.Count > 0)
                            {
                                string testMessage = "";
                                string check_emailadr = tbPDFMail.Text;
                                bool errorInMail = false;
                                try
                                {
                                    // The flag is set true before the check and ends true only
                                    // when the address passes. A failed check or an exception sets
                                    // it false and adds the error text.
                                    errorInMail = true;
                                    if (!GlobalFunctionsFunc.IsValidEmailAdresse(check_emailadr))
                                    {
                                        errorInMail = false;
                                        testMessage += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }
                                }
                                catch
                                {
                                    errorInMail = false;
                                    testMessage += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                }


                                if (errorInMail)
                                {
                                    string subject = "Ref. arbejdsordre nummer " + tbBilagsNr.Text;
                                    string toRecipients = tbPDFMail.Text;
                                    string attachment = "";
                                    // The mail is created with a subject holding the order number
                                    // and an empty attachment argument.
                                    mail_service_functions.Create_mail_to_Outlook(subject, toRecipients, attachment);
                                }
                                else
                                {
                                    LandaroMessageBox.Show(
                                              testMessage,
                                              "Fejl i email",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Error);
                                    // An invalid address shows the error and returns, leaving the
                                    // produced files on disk and in GlobalVar.files_to_mail.
                                    return;
                                }
                            }
                        }
                        else if (rapOutputType == RepOutputType.mailservice)
                        {
                            if (GlobalVar.files_to_mail.Count > 0)
                            {
                                string testMessage = "";
                                string check_emailadr = tbPDFMail.Text;
                                bool errorInMail = false;
                                try
                                {
                                    errorInMail = true;
                                    if (!GlobalFunctionsFunc.IsValidEmailAdresse(check_emailadr))
                                    {
                                        errorInMail = false;
                                        testMessage += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }
                                }
                                catch
                                {
                                    errorInMail = false;
                                    testMessage += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                }

                                if (errorInMail)
                                {

                                    // With a valid address, the files are queued only under the
                                    // MailService licence. They are deleted from disk afterwards
                                    // whether or not they were queued.
                                    if (LicenseUtils.MailService)
                                    {
                                        // Files are queued only with the MailService licence, under
                                        // the queue form type 30.
                                        Landaro.MailService.mail_service_functions.Create_mail_to_queue(GlobalVar.files_to_mail, tbPDFMail.Text, true, 30, "Arbejdsordre");
                                    }
                                    foreach (string s in GlobalVar.files_to_mail)
                                    {
                                        File.Delete(s);
                                    }
                                    GlobalVar.files_to_mail = new List<string>();
                                }
                                else
                                {
                                    LandaroMessageBox.Show(
                                              testMessage,
                                              "Fejl i email",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBoxLandaro_popup.Show(DesktopAlert_header,
                            "Udskrift",
                            "Ingen udskrifter valgt!",
                            "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                }
            }
        }

        /// <summary>
        /// Prints the work order overview report. The dialog offers the output types left after
        /// three are removed. A cancel stores -1 and nothing is printed; a result other than OK or
        /// Cancel prints one copy to output 0. Job number 0 is passed to the report.
        /// </summary>
        private void ToolClick_print_overview()
        {
            string _language = "dk";
            ReportDetailData _RepValues = ReportDetail.GetReportDetail(rapportnavn: "ArOrdreToDoOversigt", language: _language);

            PromptPrint prompt = new PromptPrint();
            List<RepOutputType> RemoveFromList = new List<RepOutputType>() { RepOutputType.MailOutlook, RepOutputType.File, RepOutputType.Print };
            prompt.RemoveFromList = RemoveFromList;

            prompt.tbNumberOfCopies.Value = _RepValues.NumCopies;
            DialogResult result = prompt.ShowDialog();
            if (result == DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
            }
            else if (result == DialogResult.Cancel)
            {
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
            }
            prompt.Dispose();
            //Udskrift
            if (GlobalVar.PrintOutputTo > -1)
            {
                ReportsWorkOrder ReportsWorkOrder = new ReportsWorkOrder(_RepValues);
                int _jobno = 0;
                ReportsWorkOrder.PrintArbejdsOrdreOversigt(_RepValues, 1, "dk", _jobno);
            }
        }

        /// <summary>
        /// Prints the label report for the form's BilagsNr with the same dialog rules as the
        /// overview: Cancel prints nothing, and a result other than OK or Cancel gives output 0 and
        /// one copy.
        /// </summary>
        private void ToolClick_print_label()
        {
            string _language = "dk";
            ReportDetailData _RepValues = ReportDetail.GetReportDetail(rapportnavn: "ArOrdreLabel", language: _language);

            PromptPrint prompt = new PromptPrint();
            List<RepOutputType> RemoveFromList = new List<RepOutputType>() { RepOutputType.MailOutlook, RepOutputType.File, RepOutputType.Print };
            prompt.RemoveFromList = RemoveFromList;

            prompt.tbNumberOfCopies.Value = _RepValues.NumCopies;
            DialogResult result = prompt.ShowDialog();
            if (result == DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
            }
            else if (result == DialogResult.Cancel)
            {
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
            }
            prompt.Dispose();
            //Udskrift
            if (GlobalVar.PrintOutputTo > -1)
            {
                ReportsWorkOrder ReportsWorkOrder = new ReportsWorkOrder(_RepValues);
                ReportsWorkOrder.PrintArbejdsOrdreLabel(_RepValues, BilagsNr, 1, "dk", false);
            }
        }

        /// <summary>
        /// Archives the open order. The status must be Done, _isAllLinesOk must be true, and open
        /// lines may hold no batch or serial numbers. After the user confirms, the header is
        /// unlocked, set to Sendt and saved, then archived, and the form returns to the list tab
        /// with the order tabs disabled.
        /// </summary>
        private void ToolClick_to_archive()
        {
            if (Grid_list.Rows.Count <= 0 ||
                Grid_list.ActiveRow == null) return;
            try
            {
                var bilagsTypes = cbBilagsType.SelectedIndex;
                var bilagsNrs = Convert.ToInt32(tbBilagsNr.Text);
            }
            catch
            {
                var bilagsTypes = cbBilagsType.SelectedIndex;
            }

            tcThisBilag.Focus();

            // Both conditions must hold: the status combo's value must be Done and every line must
            // be reported finished. Otherwise only a popup is shown.
            if ((OpgaveStatusTypes)Cb_wo_status.Value != OpgaveStatusTypes.Done || !_isAllLinesOk)
            {
                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Send til arkiv",
                    "Arbejdsordre skal være status færdig, før den kan blive arkiveres!", "Arbejdsordre", "Arbejdsordre",
                    new Size(300, 200));
                return;
            }

            var _sendToAchive_ok = true;

            if (LicenseUtils.BatchSerie)
            {
                var HaveSerieOrBatchLines = false;
                var tmpWoLine = new OPGLIN_TMP();
                foreach (var opglinTmp in CurrentWo_TmpLines)
                {
                    // Only lines whose flag is exactly false are checked. A null flag compares as
                    // not equal to false, so those lines are skipped along with invoiced ones.
                    if (opglinTmp.is_sendt_to_invoice != false) continue;
                    if (string.IsNullOrEmpty(opglinTmp.serial_number) && string.IsNullOrEmpty(opglinTmp.batch_number)) continue;
                    HaveSerieOrBatchLines = true;
                    break;
                }

                switch (HaveSerieOrBatchLines)
                {
                    case false:
                        _sendToAchive_ok = true;
                        break;
                    case true:
                        _sendToAchive_ok = false;
                        LandaroMessageBox.Show(
                            "Der er åbne linjer med batch/serie -nr. angivet." + Environment.NewLine +
                            "For at arkivere arbejdsordren skal batch/serie -nr. fjernes fra se linjer.", "Advarsel",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            else
                _sendToAchive_ok = true;

            try
            {
                // The confirmation defaults to No (Button2), so pressing Enter does not archive.
                if (_sendToAchive_ok && LandaroMessageBox.Show(
                        "Er du sikker på du vil arkivere denne opgave?",
                        "ARKIVERE opgave", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    OpgaveStatusTypes newWo_Status = 0;
                    newWo_Status = OpgaveStatusTypes.Sendt;
                    // The lock is cleared and the planned end date is set to today, with the
                    // modification time and user, before the save.
                    CurrentWo_TmpHeader.Locked = false;
                    CurrentWo_TmpHeader.LockedBy = "";
                    CurrentWo_TmpHeader.OpgStatus = (int)newWo_Status;
                    CurrentWo_TmpHeader.OpgPlanSlutDate = DateTime.Today;
                    CurrentWo_TmpHeader.m_date = DateTime.Now;
                    CurrentWo_TmpHeader.m_by = GlobalVar._CurrentUserId;

                    // The header is saved before logging and ArchiveOnId. An exception after the
                    // save leaves the new status stored, which the message in the catch block
                    // reports as a possibly partial archive.
                    SaveWorkOrderContext();

                    Log_files.AddToLandaroLog(MainModuls._Work_Module, "work_order_2021",
                        "Arbejdsordre " + CurrentWo_TmpHeader.BilagsNr + " arkiveret");
                    BookWorkOrder.ArchiveOnId(CurrentWo_TmpHeader, true);

                    if (mcTab.SelectedTab.Index == 1)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                    }

                    if (tcThisBilag.SelectedTab.Index != 0)
                    {
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }

                    MenuClass.ToolbarManagerEnableDisable(
                        "add|indlæs|delline|refresh|printoversigt",
                        "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);


                    mcTab.SelectedTab = mcTab.Tabs[0];
                    mcTab.ActiveTab = mcTab.Tabs[0];

                    mcTab.SelectedTab = mcTab.Tabs[0];
                    mcTab.ActiveTab = mcTab.Tabs[0];

                    // Only tab 0 stays enabled, so no order tab can be opened until the user loads
                    // another order.
                    mcTab.Tabs[0].Enabled = true;
                    mcTab.Tabs[1].Enabled = false;
                    mcTab.Tabs[2].Enabled = false;
                    mcTab.Tabs[3].Enabled = false;
                    mcTab.Tabs[4].Enabled = false;

                    Refresh_wo_listview("ToolClick_to_archive");
                }
            }
            catch (Exception err)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/","_").Replace(" ","_").Replace(":",""), "work_order_2021.cs this.ToolClick_to_archive (#SendToAchive_ok = true)",
                    err, "");
                LandaroMessageBox.Show("Arkivering af arbejdsordren fejlede og er muligvis kun delvist udført." + Environment.NewLine + err.Message,
                    "ARKIVERE opgave", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the document dialog for the open order and updates the ribbon's document count
        /// afterwards. This needs the documents licence; without it, a licence popup is shown. The
        /// order is reloaded when the active list row shows another order number.
        /// </summary>
        private void ToolClick_documents()
        {
            if (LicenseUtils.Documents)
            {
                var orderNr = 0;
                var kundeNr = "";
                var kundeNavn = "";
                bool syncToMobil = false;
                bool isSyncToMobil = false;
                string documentFolderPath = "";

                if (Grid_list.ActiveRow == null) return;
                int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value), out orderNr);
                // A missing header, or one whose BilagsNr differs from the active row, is reloaded
                // before any value is read from it.
                if (CurrentWo_TmpHeader == null || orderNr != CurrentWo_TmpHeader.BilagsNr)
                {
                    Get_current_wo(0, true);
                }
                // Pending edits are saved before the dialog, so its values and any refresh
                // afterwards start from stored data.
                SaveWorkOrderContext();

                orderNr = CurrentWo_TmpHeader.BilagsNr;
                kundeNr = CurrentWo_TmpHeader.FakKundeNr;
                kundeNavn = CurrentWo_TmpHeader.FakKundeNavn;
                bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.sync_to_mobil), out syncToMobil);
                bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.is_sync_to_mobil), out isSyncToMobil);
                documentFolderPath = Convert.ToString(CurrentWo_TmpHeader.doc_folder_path);

                if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index >= 0)
                {
                    // With the mobile app enabled, the dialog opens only for the three provider
                    // values checked below. Any other provider opens no dialog, but the documents
                    // are still counted again.
                    if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                    {
                        if (company_settings.mobil_app_provider.ToLower() == "apacta")
                        {
                            DocumentsPopup f = new DocumentsPopup(DocumentFromModule._INVENTORY, DocumentFromSubModule._WorkOrderController, kundeNr, Convert.ToString(orderNr));
                            f.lNavnDocumentFrom.Text = "Dokumenter: Arbejdsordre nr. " + orderNr + "  - Debitor: (" + kundeNr + ") " + kundeNavn;
                            f.AutoOpenSingleDoc = false;
                            f.AllowDelete = true;
                            f.DocFolderPath = documentFolderPath;
                            f.Prefix = "";
                            f.ShowDialog(this);
                            f.Dispose();
                            Refresh_wo_listview("ultraToolbarsManager1_ToolClick documents");
                        }
                        else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                        {
                            var COMBINE = false;
                            // The combine flag passed to the dialog is true only when both the
                            // sync request and the synced flag of the header are true.
                            if (syncToMobil == true && isSyncToMobil == true)
                            {
                                COMBINE = true;
                            }
                            else
                            {
                                COMBINE = false;
                            }

                            DocumentsPopup f = new DocumentsPopup(DocumentFromModule._INVENTORY, DocumentFromSubModule._WorkOrderController, kundeNr, Convert.ToString(orderNr), COMBINE);
                            f.lNavnDocumentFrom.Text = "Dokumenter: Arbejdsordre nr. " + orderNr + "  - Debitor: (" + kundeNr + ") " + kundeNavn;
                            f.AutoOpenSingleDoc = false;
                            f.AllowDelete = true;
                            f.DocFolderPath = documentFolderPath;
                            f.Prefix = "";
                            f.ShowDialog(this);
                            f.Dispose();
                            Refresh_wo_listview("ultraToolbarsManager1_ToolClick documents");
                        }
                        else if (company_settings.mobil_app_provider.ToLower() == "arkamobile")
                        {
                            DocumentsPopup f = new DocumentsPopup(DocumentFromModule._INVENTORY,
                                DocumentFromSubModule._WorkOrderController, kundeNr, Convert.ToString(orderNr));
                            f.lNavnDocumentFrom.Text = "Dokumenter: Arbejdsordre nr. " + orderNr +
                                                       "  - Debitor: (" + kundeNr + ") " + kundeNavn;
                            f.AutoOpenSingleDoc = false;
                            f.AllowDelete = true;
                            f.DocFolderPath = documentFolderPath;
                            f.Prefix = "";
                            f.ShowDialog(this);
                            f.Dispose();
                            Refresh_wo_listview("ultraToolbarsManager1_ToolClick documents");
                        }
                    }
                    else
                    {
                        DocumentsPopup f = new DocumentsPopup(DocumentFromModule._INVENTORY, DocumentFromSubModule._WorkOrderController, kundeNr, Convert.ToString(orderNr));
                        f.lNavnDocumentFrom.Text = "Dokumenter: Arbejdsordre nr. " + orderNr + "  - Debitor: (" + kundeNr + ") " + kundeNavn;
                        f.AutoOpenSingleDoc = false;
                        f.AllowDelete = true;
                        f.DocFolderPath = documentFolderPath;
                        f.Prefix = "";
                        f.ShowDialog(this);
                        f.Dispose();
                        Refresh_wo_listview("ultraToolbarsManager1_ToolClick documents");
                    }
                    // The document total is counted again after the dialog, from the database plus
                    // the order folder when that feature is on, so deletions made in the dialog
                    // show on the ribbon.
                    using (var _db = new db_conn(Name)) {
                        var doc_exists = false;
                        var numberOfDocuments = 0;
                        var local_numberOfDocuments = 0;
                        if (generally_settings.doc_folder_wo_active) {
                            local_numberOfDocuments = Document_tools.CountFilesInDirectory(documentFolderPath);
                        }

                        doc_exists = DAL.db_documents_func.document_exist(kundeNr, (int)DocumentFromModule._INVENTORY, (int)DocumentFromSubModule._WorkOrderController, Convert.ToString(orderNr), _db.da, ref numberOfDocuments);
                        int totalNumberOfDocuments = numberOfDocuments + local_numberOfDocuments;
                        if (totalNumberOfDocuments > 0) {
                            doc_exists = true;
                        }
                        RibbonMenu.Documents(ultraToolbarsManager1, "documents", doc_exists, totalNumberOfDocuments, _image_documents_exits, _image_documents);
                    }
                }
            }
            else
            {
                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Licens til dokumenter",
                    "Licens til dokumenter kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
            }
        }

        /// <summary>
        /// Opens the sales overview for the one selected order. This only happens when the Subtotal
        /// cell parses to a non-zero amount. An empty cell or text that does not parse counts as 0
        /// and shows the no-lines message.
        /// </summary>
        private void ToolClick_salesdb()
        {
            //
            //--- Sales DB -----------------
            //
            if ((Grid_list.ActiveRow != null) && (Grid_list.Selected.Rows.Count == 1))
            {
                var alt_bilags_nr = 0;
                Landaro.Utilities.ShowDBType show_type = 0;
                show_type = Landaro.Utilities.ShowDBType._ARBEJDSORDRE;

                var subtotal = 0.00M;
                decimal.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["Subtotal"].Text), out subtotal);
                if (subtotal != 0.00M)
                {
                    var save_BilagsNr = 0;
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Text), out save_BilagsNr);
                    var save_BilagsType = 0;
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsType"].Text), out save_BilagsType);

                    var form1 = new Sales_overview(show_type, save_BilagsNr, save_BilagsType, alt_bilags_nr);
                    form1.ShowDialog(this);
                    bool checkVareTypeFejl = form1._checkVareTypeFejl;
                    form1.Dispose();

                    // The list is refreshed only when the dialog reports its flag. Totals are
                    // recalculated only when exactly one row is still selected afterwards.
                    if (checkVareTypeFejl)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        if ((Grid_list.ActiveRow != null) && (Grid_list.Selected.Rows.Count == 1))
                        {
                            Refresh_wo_listview("ToolClick_salesdb 01");
                            Calc_and_upd_header_total("ToolClick_salesdb");
                        }
                        else
                        {
                            Refresh_wo_listview("ToolClick_salesdb 02");
                        }
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    LandaroMessageBox.Show(
                        "Arbejdsordre indeholder ingen linjer eller subtotal er 0,00 " + Environment.NewLine +
                        ", så denne funktion er ikke tilrådighed!", "Ingen linjer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Validates the lines and then prints the picking list from the order tab. The form stamp
        /// and the save run before printing, so the report reads stored data. Failed validation
        /// prints nothing.
        /// </summary>
        private void ToolClick_pick_list()
        {
            if (this.Validate_InvoiceLines(true, true))
            {

                if (mcTab.SelectedTab.Index != 1)
                {
                    mcTab.SelectedTab = mcTab.Tabs[1];
                    mcTab.ActiveTab = mcTab.Tabs[1];
                }

                if (tcThisBilag.SelectedTab.Index != 0)
                {
                    tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                    tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                }
                this.Tag = tools.UnikFormStamp().ToString();
                SaveWorkOrderContext();
                Print_wo_order_pluk_list();
            }
        }

		/// <summary>
		/// On the list tab, searches orders and activates the found id; on the lines tab, searches
		/// lines; on any other tab, returns to the list and unloads the order. Errors on the list
		/// tab are shown in a message, while errors on the lines tab are ignored.
		/// </summary>
		private void ToolClick_search()
		{
			if (mcTab.SelectedTab.Index == 0)
			{
				Grid_list.Focus();
				DialogResult resultat = DialogResult.None;
				string text = "";
				// The search returns the chosen id as text. The dialog result comes back through
				// resultat, and only OK with a non-empty id continues.
				text = F5_search.search_of_work_orders(ListConverter.ListConverter_ToDataTable<WorkOrder_HeaderList>(wo_HeaderList), "", ref resultat, "id", false, "", "", false);
				Grid_list.Focus();
				if (resultat == DialogResult.OK && !string.IsNullOrEmpty(text))
				{
					try
					{
						bool flag = false;
						int index2 = mcTab.SelectedTab.Index;
						// num holds the visible index of the row that was active before the
						// search. Fallbacks use it to go back to where the user was.
						int num = -1;
						if (Grid_list.ActiveRow != null)
						{
							num = Grid_list.ActiveRow.VisibleIndex;
						}
						if (index2 != 0)
						{
							mcTab.SelectedTab = mcTab.Tabs[index2];
							mcTab.ActiveTab = mcTab.Tabs[index2];
						}
						UltraGridRow ultraGridRow = null;
						if (Grid_list.Rows != null)
						{
							// Ids are compared as text after parsing. For example, "42" matches a
							// row with id 42, but "042" never matches, because the parsed id
							// prints as "42".
							foreach (UltraGridRow ultraGridRow2 in Grid_list.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
							{
								int result;
								int.TryParse(Convert.ToString(ultraGridRow2.Cells["id"]
									.Value), out result);
								if (result > 0 && result.ToString() == text)
								{
									ultraGridRow = ultraGridRow2;
									break;
								}
							}
						}
						if (ultraGridRow != null)
						{
							// A match hidden by a filter is not activated. The fallback below
							// keeps the user's place instead.
							if (!ultraGridRow.IsFilteredOut)
							{
								ultraGridRow.Activate();
								Grid_list.ActiveRow.Selected = true;
							}
							else if (ultraGridRow.IsFilteredOut)
							{
								DialogResult dialogResult = DialogResult.No;
								if (flag)
								{
									if (Grid_list.Rows.VisibleRowCount > 0)
									{
										dialogResult = LandaroMessageBox.Show("Arbejdsordre [" + text + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
										if (dialogResult == DialogResult.Yes)
										{
											Grid_list.DataSource = null;
											Grid_list.SetDataBinding(wo_HeaderList, "");
											ultraGridRow = Grid_list.Rows.FirstOrDefault(delegate(UltraGridRow r)
											{
												object value2 = r.Cells["id"].Value;
												return value2.ToString() == text;
											});
											if (ultraGridRow != null)
											{
												ultraGridRow.Activate();
												Grid_list.ActiveRow.Selected = true;
											}
											else if (Grid_list.Rows.Count > 0)
											{
												Grid_list.Rows[0].Activate();
												Grid_list.Rows[0].Selected = true;
											}
										}
									}
									flag = false;
								}
								// With visible rows, the row at the old visible index is
								// activated. When no row is at that index, the last visible row is
								// activated instead.
								if (dialogResult == DialogResult.No)
								{
									if (Grid_list.Rows.VisibleRowCount > 0)
									{
										UltraGridRow rowAtVisibleIndex = Grid_list.Rows.GetRowAtVisibleIndex(num);
										if (rowAtVisibleIndex != null)
										{
											rowAtVisibleIndex.Activate();
											Grid_list.ActiveRow.Selected = true;
										}
										else
										{
											rowAtVisibleIndex = Grid_list.Rows.GetRowAtVisibleIndex(Grid_list.Rows.VisibleRowCount - 1);
											if (rowAtVisibleIndex != null)
											{
												rowAtVisibleIndex.Activate();
												Grid_list.ActiveRow.Selected = true;
											}
										}
									}
									else
									{
										// When no row is visible, the grid is bound to
										// wo_HeaderList again and the id is looked up there. If
										// the id is not found, the first row is activated.
										Grid_list.DataSource = null;
										Grid_list.SetDataBinding(wo_HeaderList, "");
										ultraGridRow = Grid_list.Rows.FirstOrDefault(delegate(UltraGridRow r)
										{
											object value = r.Cells["id"].Value;
											return value.ToString() == text;
										});
										if (ultraGridRow != null)
										{
											ultraGridRow.Activate();
											Grid_list.ActiveRow.Selected = true;
										}
										else if (Grid_list.Rows.Count > 0)
										{
											Grid_list.Rows[0].Activate();
											Grid_list.Rows[0].Selected = true;
										}
									}
								}
							}
							// The active row is scrolled to the middle of the grid, whichever
							// fallback chose it.
							ScrollRowToMiddle(Grid_list.ActiveRow);
						}
						else if (Grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
						{
							if (Grid_list.Rows.VisibleRowCount > 0)
							{
								UltraGridRow rowAtVisibleIndex2 = Grid_list.Rows.GetRowAtVisibleIndex(num);
								if (rowAtVisibleIndex2 != null)
								{
									rowAtVisibleIndex2.Activate();
									Grid_list.ActiveRow.Selected = true;
								}
								else
								{
									rowAtVisibleIndex2 = Grid_list.Rows.GetRowAtVisibleIndex(Grid_list.Rows.VisibleRowCount - 1);
									if (rowAtVisibleIndex2 != null)
									{
										rowAtVisibleIndex2.Activate();
										Grid_list.ActiveRow.Selected = true;
									}
								}
							}
							else
							{
								Grid_list.DataSource = null;
								Grid_list.SetDataBinding(wo_HeaderList, "");
								ultraGridRow = Grid_list.Rows.FirstOrDefault(delegate(UltraGridRow r)
								{
									object value4 = r.Cells["id"].Value;
									return value4.ToString() == text;
								});
								if (ultraGridRow != null)
								{
									ultraGridRow.Activate();
									Grid_list.ActiveRow.Selected = true;
								}
								else if (Grid_list.Rows.Count > 0)
								{
									Grid_list.Rows[0].Activate();
									Grid_list.Rows[0].Selected = true;
								}
							}
						}
						else
						{
							Grid_list.DataSource = null;
							Grid_list.SetDataBinding(wo_HeaderList, "");
							ultraGridRow = Grid_list.Rows.FirstOrDefault(delegate(UltraGridRow r)
							{
								object value3 = r.Cells["id"].Value;
								return value3.ToString() == text;
							});
							if (ultraGridRow != null)
							{
								ultraGridRow.Activate();
								Grid_list.ActiveRow.Selected = true;
							}
							else if (Grid_list.Rows.Count > 0)
							{
								Grid_list.Rows[0].Activate();
								Grid_list.Rows[0].Selected = true;
							}
						}
					}
					catch (Exception ex)
					{
						MessageBoxLandaroUtil.Show("Fejl!", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else if (mcTab.SelectedTab.Index == 1)
			{
				GridLines.Focus();
				DialogResult resultat2 = DialogResult.None;
				string text2 = "";
				// The line search returns the chosen line id as text. A match is activated and
				// scrolled to the middle, and any error is ignored.
				text2 = F5_search.search_of_work_order_tmp_lines(CurrentWo_TmpLines, "", ref resultat2);
				GridLines.Focus();
				if (resultat2 == DialogResult.OK && !string.IsNullOrEmpty(text2))
				{
					try
					{
						UltraGridRow ultraGridRow3 = null;
						if (GridLines.Rows != null)
						{
							foreach (UltraGridRow ultraGridRow4 in GridLines.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
							{
								int result2;
								int.TryParse(Convert.ToString(ultraGridRow4.Cells["id"]
									.Value), out result2);
								if (result2 > 0 && result2.ToString() == text2)
								{
									ultraGridRow3 = ultraGridRow4;
									break;
								}
							}
						}
						if (ultraGridRow3 != null)
						{
							ultraGridRow3.Activate();
							GridLines.ActiveRow.Selected = true;
							ScrollRowToMiddle(GridLines.ActiveRow);
						}
					}
					catch
					{
					}
				}
			}
			else
			{
				mcTab.SelectedTab = mcTab.Tabs[0];
				mcTab.ActiveTab = mcTab.Tabs[0];
				Unload_wo(false, "ToolClick_search");
			}
		}

        /// <summary>
        /// Moves the open order's lines, or only lines of one item type, to a chosen stock
        /// location. It also updates each line's inventory transaction and the product's stock sum.
        /// Both the warehouses and work order licences are required; an order without lines does
        /// nothing.
        /// </summary>
        private void Change_location_Click(object sender, EventArgs e)
        {
            if (LicenseUtils.Warehouses && LicenseUtils.WorkOrder)
            {
                int Location_id = 0;
                change_item_type lines_item_type = change_item_type.both;
                try
                {
                    if(CurrentWo_TmpLines.Count > 0)
                    {
                        change_to_location_on_lines frmTo = new change_to_location_on_lines();
                        frmTo._dt_all_locations = _dt_inven_locations.Copy();

                        if (frmTo.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {

                            using (db_conn conn = new db_conn(Name))
                            {
                                lines_item_type = change_item_type.both;
                                int i_lines_item_type = 0;
                                int.TryParse(frmTo.cb_item_type.Value.ToString(), out i_lines_item_type);
                                lines_item_type = (change_item_type)i_lines_item_type;
                                LagerVareTyper new_item_type = LagerVareTyper.Vare;

                                new_item_type = LagerVareTyper.Vare;
                                // The dialog's item type index maps to an item type. For example,
                                // 0 and 1 both give Vare, 2 gives Variant, 3 TekstLinje, 4 Opgave,
                                // and any other value falls back to Vare.
                                switch (i_lines_item_type)
                                {
                                    case 0:
                                        new_item_type = LagerVareTyper.Vare;
                                        break;
                                    case 1:
                                        new_item_type = LagerVareTyper.Vare;
                                        break;
                                    case 2:
                                        new_item_type = LagerVareTyper.Variant;
                                        break;
                                    case 3:
                                        new_item_type = LagerVareTyper.TekstLinje;
                                        break;
                                    case 4:
                                        new_item_type = LagerVareTyper.Opgave;
                                        break;
                                    default:
                                        new_item_type = LagerVareTyper.Vare;
                                        break;
                                }

                                Location_id= 0;
                                int.TryParse(frmTo.cb_to_location.Value.ToString(), out Location_id);

                                // Nothing is changed unless the user confirms the warning.
                                if (LandaroMessageBox.Show("Bemærk: Ændring kan ikke fortrydes!\n\n" +
                                     "Er du sikker?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    int VareType;
                                    long identification_id;
                                    int counter = -1;

                                    _runWaitForm = new WaitFormSmall();
                                    _runWaitForm.Show();

                                    _runWaitForm.SetLoaderText("Retter linjer... [ Arbejdsordremodul ].." );

                                    foreach(OPGLIN_TMP item in CurrentWo_TmpLines)
                                    {
                                        counter = counter + 1;
                                        _runWaitForm.SetLoaderText("Tjekker og ændre - [ Behandler Linje " + (counter + 1) + "/" + CurrentWo_TmpLines.Count + "]..");

                                        bool is_invoiced = false;
                                        // Lines sent to invoice keep their location; a missing
                                        // flag counts as not invoiced.
                                        if (item.is_sendt_to_invoice.HasValue)
                                        {
                                            bool.TryParse(Convert.ToString(item.is_sendt_to_invoice), out is_invoiced);
                                        }

                                        if (lines_item_type == change_item_type.both && !is_invoiced) //begge
                                        {
                                            VareType = 0;
                                            if (item.Varetype.HasValue)
                                            {
                                                int.TryParse(Convert.ToString(item.Varetype), out VareType);
                                            }

                                            // The location is stored on the line as text, and the
                                            // context is saved after each changed line, not once
                                            // at the end.
                                            item.Lokation = Location_id.ToString() ;

                                            SaveWorkOrderContext();

                                            string VareNr = item.VareNr;

                                            identification_id = 0;
                                            long.TryParse(Convert.ToString(item.identification_id), out identification_id);

                                            if (identification_id > 0 && VareNr != "")
                                            {
                                                dt_inven_transact.Clear();
                                                dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);

                                                // The transaction is changed only when exactly one
                                                // row has this identification id. The row is then
                                                // written back, and the product's stock sum is
                                                // rebuilt from its transactions.
                                                if (dt_inven_transact.Rows.Count == 1)
                                                {
                                                    dt_inven_transact.Rows[0]["location_id"] = Location_id;
                                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_inven_transact, 0, 1, true, "id", conn.cn);
                                                    InventoryFunctions.update_invensum_from_inven_transactions_one_product(VareNr, conn.da, false, false);
                                                }
                                            }

                                        }
                                        else if (lines_item_type != change_item_type.both && !is_invoiced)
                                        {

                                            VareType = 0;
                                            if (item.Varetype.HasValue)
                                            {
                                                int.TryParse(Convert.ToString(item.Varetype), out VareType);
                                            }
                                            // The line's Varetype must equal the numeric value of
                                            // the mapped item type. Lines with no Varetype count
                                            // as 0.
                                            if (VareType == (int)new_item_type)
                                            {
                                                item.Lokation = Location_id.ToString();

                                                SaveWorkOrderContext();

                                                string VareNr = item.VareNr;


                                                identification_id = 0;
                                                long.TryParse(Convert.ToString(item.identification_id), out identification_id);

                                                if (identification_id > 0 && VareNr != "" )
                                                {
                                                    dt_inven_transact.Clear();
                                                    dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);

                                                    if (dt_inven_transact.Rows.Count == 1)
                                                    {
                                                        dt_inven_transact.Rows[0]["location_id"] = Location_id;
                                                        ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_inven_transact, 0, 1, true, "id", conn.cn);
                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(VareNr, conn.da, false, false);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The wait form is closed only on this path. An exception
                                    // inside the loop goes straight to the error message.
                                    GridLines.Update();

                                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                }
                            }
                        }
                        frmTo.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    LandaroMessageBox.Show("Skift lokation på alle linjer.  Fejl : " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Merges the open order's lines by item number, text, price and discount, plus warehouse
        /// and dimension when those are licensed. All stored lines are replaced with the merged
        /// rows in one tracked transaction, renumbered by LinieNr, and shown again.
        /// </summary>
        private void Collect_lines_Click(object sender, EventArgs e)
        {
            string _warehouse = "";
            if (Landaro.Utilities.LicenseUtils.Warehouses)
            {
                _warehouse = ", [Lagersted] ";
            }
            string _dimension = "";
            if (Landaro.Utilities.LicenseUtils.Dimensions)
            {
                _dimension = ", [Dimension] ";
            }
            if (Landaro.Utilities.LandaroMessageBox.Show("Sammenlægges efter\n[VareNr], [Betegnelse], [Pris], [Rabat]" + _warehouse + _dimension + "\n\n\nADVARSEL: Dette kan ikke fortrydes!", "Ønsker du at sammenlægge linjerne?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int _BilagsNr = -1;
                // A text box that does not parse gives 0 rather than the starting -1, because
                // TryParse overwrites the value on failure.
                int.TryParse(this.tbBilagsNr.Text, out _BilagsNr);
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Sammelægger.. [ linjer ]..", 200);
                try
                {
                    // Collect lines
                    DataTable _dtTmpLines = new DataTable();
                    // SamleLinjer builds the merged rows for the order header. When it returns no
                    // rows, nothing is deleted or inserted, and the method goes straight to the
                    // refresh below.
                    _dtTmpLines = SamleLinjer(wo_hvd_id);
                    if (_dtTmpLines.Rows.Count > 0)
                    {
                        DataTable _dtOpgLinjer = new DataTable();
                        using (var a = new Landaro.DAL.db_conn(this.Name))
                        {
                            _dtOpgLinjer = Landaro.DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(wo_hvd_id, false, a.da);
                        }
                        // Slet linjer
                        Landaro.Utilities.SqlTracking.StartTracking();
                        for (int i = 0; i <= _dtOpgLinjer.Rows.Count - 1; i++)
                        {
                            ToolLib.DbFunctionsAll.DoDeleteTA(_dtOpgLinjer, i, "Id", Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                        }
                        // Opret linjer
                        for (int i = 0; i <= _dtTmpLines.Rows.Count - 1; i++)
                        {
                            ToolLib.DbFunctionsAll.DoInsertTA(_dtTmpLines, i, _BilagsNr, true, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                        }
                        Landaro.Utilities.SqlTracking.CommitTransAction();
                        // Renumber lines ;
                        _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);
                        // On a renumbering failure the helper has already closed the wait form and
                        // shown the error, so only the list is refreshed before returning.
                        if (!Renumber_lines_of_open_order("ORDER BY LinieNr", "Sammenlæg linjer"))
                        {
                            Refresh_wo_listview("collect_lines_Click 02");
                            return;
                        }
                        Refresh_wo_listview("collect_lines_Click 01");
                    }
                }
                catch (Exception ex)
                {
                    string _ExMessage = ex.Message;
                    Landaro.Utilities.SqlTracking.RollBackTracking();
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    Landaro.Utilities.LandaroMessageBox.Show(ex.Message, "Sammenlæg linjer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Vis Linjer ;
                _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");
                Refresh_wo_listview("collect_lines_Click 02");
                _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Deletes the current line through DeleteLineFunc, passing the current line's id with the
        /// three flags set to true.
        /// </summary>
        private void Delete_line_Click(object sender, EventArgs e)
        {
            DeleteLineFunc(true, CurrentWo_TmpLine.Id, true, true);
        }

        /// <summary>
        /// Moves focus to the list, removes any temporary line, then appends a new line at the end.
        /// </summary>
        private void Insert_line_at_bottom_Click(object sender, EventArgs e)
        {
            this.Grid_list.Focus();
            RemoveTmpLine(false);
            InsertNewLine();
        }

        /// <summary>
        /// Inserts a new line after the current line's number; this needs an active row in the
        /// lines grid.
        /// </summary>
        private void Insert_line_under_Click(object sender, EventArgs e)
        {
            if (this.GridLines.ActiveRow != null)
            {
                InsertNewLine(Convert.ToInt32(CurrentWo_TmpLine.LinieNr));
            }
        }

        /// <summary>
        /// Creates a new work order for the same customer and copies the selected lines (else the
        /// active line) to it; lines sent to invoice are not copied.
        /// </summary>
        private void create_wo_with_lines_Click(object sender, EventArgs e)
        {
            if (CurrentWo_TmpHeader == null || GridLines.ActiveRow == null) return;
            var customer = InMemoryLists.Customers(false).Where(w => w.Company == GlobalVar.ActiveId && w.DebitorNr == CurrentWo_TmpHeader.FakKundeNr).FirstOrDefault();
            if (customer == null) return;

            // The copied lines are the selected grid rows, or the active row when nothing is
            // selected. Ids are read from each row's Id cell.
            List<int> line_ids = GridLines.Selected.Rows.Count > 0
                ? GridLines.Selected.Rows.Cast<UltraGridRow>().Select(r => Convert.ToInt32(r.Cells["Id"].Value)).ToList()
                : new List<int> { Convert.ToInt32(GridLines.ActiveRow.Cells["Id"].Value) };

            // Pending edits are saved first, so the lines read from the database below include
            // them.
            SaveWorkOrderContext();
            string currency = CustomerCurrency;
            decimal rate = CustomerCurrencyRate;
            // The new header is created for the same customer and title. Currency and rate come
            // back through ref arguments.
            OPGHVD_TMP new_wo = WoFunctions.CreateWorkOrderHeaderFromInvoiceHeader(customer, list_employees, list_payments, ref currency, ref rate, false, annex_added_from.AO, CurrentWo_TmpHeader.OpgTitle);

            using (var entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                short line_no = 0;
                // AsNoTracking loads detached copies. With Id set to 0, Add inserts each one as a
                // new row instead of changing the original line.
                foreach (OPGLIN_TMP line in entities.OPGLIN_TMP.AsNoTracking().Where(w => line_ids.Contains(w.Id)).OrderBy(o => o.LinieNr).ToList())
                {
                    if (line.is_sendt_to_invoice.GetValueOrDefault()) continue;
                    line.Id = 0;
                    line.BilagsNr = new_wo.BilagsNr;
                    line.wo_head_id = new_wo.Id;
                    line.LinieNr = ++line_no;
                    // The identification id is cleared, so a copied line is not tied to the
                    // original's inventory transaction.
                    line.identification_id = 0;
                    entities.OPGLIN_TMP.Add(line);
                }
                entities.SaveChanges();
            }
            Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Opret arbejdsordre", "Arbejdsordre " + new_wo.BilagsNr + " er oprettet med linjerne.", "OpretMedLinjer", "Arbejdsordre", new System.Drawing.Size(300, 200));
            Refresh_wo_listview("create_wo_with_lines_Click");
        }

        /// <summary>
        /// Copies or moves the active line to another work order through the move dialog. Invoiced
        /// lines are refused. When the list still has exactly one selected order, the user may
        /// delete the moved lines, after which the rest are renumbered and totals recalculated;
        /// otherwise the list is refreshed.
        /// </summary>
        private void Move_line_to_another_wo_Click(object sender, EventArgs e)
        {
            if (this.GridLines.ActiveRow != null)
            {
                bool _bool_is_sendt_to_invoice = false;
                // A null cell counts as not invoiced, and the current line's flag is set to false
                // in that case.
                if (this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value != null)
                {
                    bool.TryParse((this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value).ToString(), out _bool_is_sendt_to_invoice);
                }
                else
                {
                    CurrentWo_TmpLine.is_sendt_to_invoice = false;
                }
                if (!_bool_is_sendt_to_invoice)
                {
                    using (var a = new Landaro.DAL.db_conn(this.Name))
                    {
                        int _BilagsNr = 0;
                        int.TryParse(tbBilagsNr.Text, out _BilagsNr);
                        DataTable _dtOpgLinjer = Landaro.DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(CurrentWo_TmpHeader.Id, false, a.da);
                        // The is_selected column is added when missing. It cannot be null and
                        // defaults to false, so only the active line starts marked.
                        if (!_dtOpgLinjer.Columns.Contains("is_selected"))
                        {
                            DataColumn c = new DataColumn("is_selected", typeof(bool)) { AllowDBNull = false, DefaultValue = false };
                            _dtOpgLinjer.Columns.Add(c);
                        }
                        // First throws when the active line's id is not among the stored lines, so
                        // the line must already be saved.
                        DataRow _drOpgLin = _dtOpgLinjer.AsEnumerable().Where(r => r.Field<int>("id") == CurrentWo_TmpLine.Id).First();
                        _drOpgLin["is_selected"] = true;

                        wo_move_line _form = new wo_move_line(_BilagsNr, this.tbx_opg_title.Text)
                        {
                            _dtOpgLinjerMarked = _dtOpgLinjer.Copy(),
                            Text = "Kopier/Flyt linje",
                        };
                        if (_form.ShowDialog() == DialogResult.OK)
                        {
                            // Slet line efter flyt
                            if (this.Grid_list.ActiveRow != null && this.Grid_list.Selected.Rows.Count == 1)
                            {
                                if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at slette de flyttet linjer", "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    foreach (DataRow dr in _form._dtOpgLinjerMarked.Rows)
                                    {
                                        bool b_is_selected_line = false;
                                        bool.TryParse(dr["is_selected"].ToString(), out b_is_selected_line);
                                        int i_opjlin_tmp_id = 0;
                                        int.TryParse(dr["id"].ToString(), out i_opjlin_tmp_id);
                                        if (b_is_selected_line)
                                        {
                                            // Each row still marked in the dialog's table is
                                            // deleted, with the three flags set to false.
                                            DeleteLineFunc(false, i_opjlin_tmp_id, false, false);
                                        }
                                    }
                                    // Renumbering uses the order number from the text box, so the
                                    // remaining lines are numbered 1, 2, 3 again.
                                    Renumber_lines(_BilagsNr);
                                    Calc_and_upd_header_total("move_line_to_another_wo_Click");
                                }
                                Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Flyt linjer", "Linjen er kopieret/flyttet til arbejdsordre: " + _form.new_work_order, "FlytLinjer", "Arbejdsordre", new System.Drawing.Size(300, 200));
                            }
                            else
                            {
                                // Hvis det er kopier da refresh list
                                Refresh_wo_listview(false, false, "move_line_to_another_wo_Click 02", true, true, true, false);
                            }
                        }
                    }
                }
                else
                {
                    Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Flyt linjer", "En faktureret linje, kan ikke kopieres/flyttes til en anden arbejdsordre!", "FlytLinjer", "Arbejdsordre", new System.Drawing.Size(300, 200));
                }
            }
            else
            {
                Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Flyt linjer", "Ingen linjer er markeret, funktion afbrydes!", "FlytLinjer", "Arbejdsordre", new System.Drawing.Size(300, 200));
            }
        }

        /// <summary>
        /// Toggles whether invoiced lines are shown, reloads the lines grid, and selects its last
        /// row when a line was active.
        /// </summary>
        private void Show_or_noshow_invoiced_lines_Click(object sender, EventArgs e)
        {
            if (_show_noshow_invoiced_lines)
            {
                _show_noshow_invoiced_lines = false;
            }
            else if (!_show_noshow_invoiced_lines)
            {
                _show_noshow_invoiced_lines = true;
            }
            this.GridLines.Rows.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData);
            if (this.GridLines.ActiveRow != null)
            {
                Landaro.Utilities.GridFunction.select_row_from_index(this.GridLines, this.GridLines.Rows.Count - 1);
            }
        }

        // Asks, then numbers the lines of the open order 1, 2, 3 ... in the order orderBy gives and shows them again.
        private void Sort_lines(string question, string title, string orderBy, string caller)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show(question, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);
                // On a failure the helper has already closed the wait form and shown the error, so
                // this returns without refreshing.
                if (!Renumber_lines_of_open_order(orderBy, title)) return;
                _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");
                Refresh_wo_listview(caller);
                _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        // Numbers the lines of the open order 1, 2, 3 ... in the order orderBy gives. A failure
        // closes the wait form, is shown under title and gives false.
        private bool Renumber_lines_of_open_order(string orderBy, string title)
        {
            using (var a = new Landaro.DAL.db_conn(this.Name))
            {
                a.da.UpdateCommand = a.cn.CreateCommand();
                // orderBy is placed inside OVER(...), so it must be a complete ORDER BY clause.
                // Lines are picked by wo_head_id and company, and every line of the open order is
                // renumbered from 1.
                a.da.UpdateCommand.CommandText = "With cte As ( SELECT *, ROW_NUMBER() OVER (" + orderBy + ") AS RN FROM OPGLIN_TMP "
                    + "WHERE (wo_head_id = @wo_head_id) AND(Company = @company) )UPDATE cte SET LinieNr = RN;";
                a.da.UpdateCommand.Parameters.AddWithValue("@wo_head_id", CurrentWo_TmpHeader.Id);
                a.da.UpdateCommand.Parameters.AddWithValue("@company", Landaro.Utilities.GlobalVar.ActiveId);
                try
                {
                    a.da.UpdateCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    Landaro.Utilities.LandaroMessageBox.Show(ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        private void Sort_lines_date_Click(object sender, EventArgs e)
        {
            // Sorts by delivery date. Lines with the same date keep their old relative order
            // through the LinieNr key.
            Sort_lines("Ønsker du at sortere linjerne efter dato?", "Sorter linjer efter dato",
                "ORDER BY LeveringsDato, LinieNr",
                "sort_lines_date_Click");
        }

        private void Sort_lines_type_01_Click(object sender, EventArgs e)
        {
            // For rows a CASE does not match it gives NULL. SQL Server sorts NULL lowest, so DESC
            // on a CASE places matching rows first. Text lines (type 0) come first by date, then
            // items of VareType 0, 3, 4 or 5, then VareType 1. Item numbers are right-aligned in
            // 20 characters, so "9" sorts before "10". Rows matching no CASE come last.
            Sort_lines("Ønsker du at sortere linjerne efter tekst/vare/ydelser?", "Sorter linjer efter tekst/vare/ydelser",
                " ORDER BY "
                + "\t\tCASE \t\t\tWHEN LinieType = 0 THEN LinieType \t\tEND DESC, "
                + "\t\tCASE \t\t\tWHEN LinieType = 0 THEN LeveringsDato \t\tEND, "
                + "\t\tCASE \t\t\tWHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType \t\tEND DESC, "
                + "\t\tCASE \t\t\tWHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) \t\tEND, "
                + "\t\tCASE \t\t\tWHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato \t\tEND, "
                + "\t\tCASE \t\t\tWHEN LinieType = 1 AND VareType = 1 THEN LinieType \t\tEND DESC, "
                + "\t\tCASE \t\t\tWHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) \t\tEND ",
                "sort_lines_type_Click");
        }

        private void Sort_lines_type_02_Click(object sender, EventArgs e)
        {
            // Uses the same CASE keys as the type sort above in a different order. Text lines come
            // first, then VareType 1 lines by right-aligned item number, then VareType 0, 3, 4 and
            // 5 lines by item number and date.
            Sort_lines("Ønsker du at sortere linjerne efter tekst/ydelser/vare?", "Sorter linjer efter tekst/ydelser/vare",
                " ORDER BY "
                + "\t\tCASE \t\t\tWHEN LinieType = 0 THEN LinieType \t\tEND DESC, "
                + "\t\tCASE \t\t\tWHEN LinieType = 0 THEN LeveringsDato \t\tEND, "
                + "\t\tCASE \t\t\tWHEN LinieType = 1 AND VareType = 1 THEN LinieType \t\tEND DESC, "
                + "\t\tCASE \t\t\tWHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) \t\tEND, "
                + "\t\tCASE \t\t\tWHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType \t\tEND DESC, "
                + "\t\tCASE \t\t\tWHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) \t\tEND, "
                + "\t\tCASE \t\t\tWHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato \t\tEND \t",
                "sort_lines_type_Click");
        }

        /// <summary>
        /// Stores the sync checkbox on the header and saves it. This only happens on the order tab
        /// with an active list row, so setting the box while loading another tab writes nothing.
        /// </summary>
        private void Checkbox_sync_to_mobil_CheckedChanged(object sender, EventArgs e)
        {
            if (this.mcTab.SelectedTab != null && this.mcTab.SelectedTab.Index == 1)
            {
                using (var a = new Landaro.DAL.db_conn(this.Name))
                {
                    if (this.Grid_list.ActiveRow != null)
                    {
                        int tmp_number = 0;
                        bool tmp_changed_prv = false;
                        bool tmp_is_sync_to_mobil_prv = false;
                        int.TryParse(Convert.ToString(CurrentWo_TmpHeader.BilagsNr), out tmp_number);
                        bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.sync_to_mobil), out tmp_changed_prv);
                        bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.is_sync_to_mobil), out tmp_is_sync_to_mobil_prv);
                        CurrentWo_TmpHeader.sync_to_mobil = this.checkbox_sync_to_mobil.Checked;
                        SaveWorkOrderContext();
                    }
                }
            }
        }

        /// <summary>
        /// Lays out the dimension drop-down: every column is made read-only, hidden and given the
        /// filter default, then only Value is shown, without headers. Empty values display as a
        /// blank.
        /// </summary>
        private void CbDim_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int column_account_index = 0;
            this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int q = 0; q <= band.Columns.Count - 1; q++)
            {
                band.Columns[q].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                band.Columns[q].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[q];
                band.Columns[q].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            }
            column_account_index += 1;
            band.Columns["Value"].Header.Caption = "Dim";
            band.Columns["Value"].Width = 80;
            band.Columns["Value"].Header.VisiblePosition = column_account_index;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Value"].NullText = " ";
            band.Columns["Value"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Lays out the dimension picker: all columns are hidden except Value, shown as "Dimension"
        /// at position 1. Clicking selects a single row.
        /// </summary>
        private void CbDimension_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int column_account_index = 0;
            this.CbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.CbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.CbDimension.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int q = 0; q <= band.Columns.Count - 1; q++)
            {
                band.Columns[q].Hidden = true;
            }
            column_account_index += 1;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 180;
            band.Columns["Value"].Header.VisiblePosition = column_account_index;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Lays out the sales person picker: all columns are hidden except Initials and Name, at
        /// positions 1 and 2.
        /// </summary>
        private void Cb_SalesPerson_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int column_index = 0;
            this.cb_SalesPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cb_SalesPerson.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.cb_SalesPerson.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int q = 0; q <= band.Columns.Count - 1; q++)
            {
                band.Columns[q].Hidden = true;
            }
            column_index += 1;
            band.Columns["Initials"].Header.Caption = "Initialer";
            band.Columns["Initials"].Width = 100;
            band.Columns["Initials"].Header.VisiblePosition = column_index;
            band.Columns["Initials"].Hidden = false;
            band.Columns["Initials"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            column_index += 1;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 180;
            band.Columns["Name"].Header.VisiblePosition = column_index;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Lays out the department picker only with the departments licence. Every column is hidden
        /// and filtered, then name is shown read-only and sorted descending.
        /// </summary>
        private void Cb_departments_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            if (Landaro.Utilities.LicenseUtils.Departments)
            {
                int column_account_index = 0;
                this.Cb_departments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
                this.Cb_departments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
                this.Cb_departments.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
                Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
                for (int q = 0; q <= band.Columns.Count - 1; q++)
                {
                    band.Columns[q].Hidden = true;
                    Landaro.Utilities.GridFilter.@default = band.Columns[q];
                }
                column_account_index += 1;
                band.Columns["name"].Header.Caption = "Afdeling";
                band.Columns["name"].Width = 150;
                band.Columns["name"].Hidden = false;
                band.Columns["name"].Header.VisiblePosition = column_account_index;
                band.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["name"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
                e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            }
        }
    }
}
