/*
 * Runs four toolbar actions of the work-order form, each starting from the active row of Grid_list
 * and the form's current header CurrentWo_TmpHeader. Archiving checks the status and, under the
 * batch/serial licence, the open lines. It then asks for confirmation, rewrites header fields,
 * calls SaveWorkOrderContext and BookWorkOrder.ArchiveOnId, resets tabs and toolbar, and refreshes
 * the list. The documents action reloads the header when the grid row points at another order,
 * opens a DocumentsPopup, then counts database and folder documents to set the ribbon's documents
 * button. The sales action opens Sales_overview only for one selected row with a nonzero subtotal,
 * and the pick-list action validates lines, switches tabs, stamps Tag, saves and prints.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using FastReport;
using GemBox.Spreadsheet;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using Newtonsoft.Json.Linq;
using MenuClass = Landaro.Functions.MenuClass;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Archives the current work order through a chain of gates: a grid row must exist, the
        /// status combo must be Done with _isAllLinesOk set, the batch/serial check must pass, and
        /// the user must answer Yes.
        /// </summary>
        private void ToolClick_to_archive()
        {
            // With an empty grid or no active row the method returns silently, with no message.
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

            if ((OpgaveStatusTypes)Cb_wo_status.Value != OpgaveStatusTypes.Done || !_isAllLinesOk)
            {
                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Send til arkiv",
                    "Arbejdsordre skal være status færdig, før den kan blive arkiveres!", "Arbejdsordre", "Arbejdsordre",
                    new Size(300, 200));
                return;
            }

            // Starts true and becomes false only when the licence check finds a blocking line; it
            // decides whether the confirmation dialog is shown at all.
            var _sendToAchive_ok = true;

            if (LicenseUtils.BatchSerie)
            {
                var HaveSerieOrBatchLines = false;
                var tmpWoLine = new OPGLIN_TMP();
                // The scan stops at the first line that is not yet sent to invoice and carries a
                // serial or batch number. Lines whose is_sendt_to_invoice is anything but false
                // are skipped, which includes null if the field is nullable. For example, a line
                // with is_sendt_to_invoice false and batch_number "B1" blocks archiving.
                foreach (var opglinTmp in CurrentWo_TmpLines)
                {
                    if (opglinTmp.is_sendt_to_invoice != false) continue;
                    if (string.IsNullOrEmpty(opglinTmp.serial_number) && string.IsNullOrEmpty(opglinTmp.batch_number)) continue;
                    HaveSerieOrBatchLines = true;
                    break;
                }

                // A blocking line only produces an error box, and the user has to clear
                // batch/serial numbers on those lines before archiving can go ahead.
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

            // One try covers confirmation, saving, archiving and the UI reset, so a failure at any
            // step reaches the catch, whose message says the archive may be only partly done.
            try
            {
                // Thanks to the && short-circuit, the question is asked only when the checks
                // passed. Button2 (No) is the default, so pressing Enter cancels.
                if (_sendToAchive_ok && LandaroMessageBox.Show(
                        "Er du sikker på du vil arkivere denne opgave?",
                        "ARKIVERE opgave", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    OpgaveStatusTypes newWo_Status = 0;
                    newWo_Status = OpgaveStatusTypes.Sendt;
                    // The header is unlocked and set to Sendt, with today's date as planned end
                    // date and the current time and user as modification stamp. This happens
                    // before SaveWorkOrderContext so the saved context already holds these values.
                    CurrentWo_TmpHeader.Locked = false;
                    CurrentWo_TmpHeader.LockedBy = "";
                    CurrentWo_TmpHeader.OpgStatus = (int)newWo_Status;
                    CurrentWo_TmpHeader.OpgPlanSlutDate = DateTime.Today;
                    CurrentWo_TmpHeader.m_date = DateTime.Now;
                    CurrentWo_TmpHeader.m_by = GlobalVar._CurrentUserId;

                    // Saving comes before logging and ArchiveOnId, so an exception in either
                    // leaves the rewritten header saved while the archive call may not have run.
                    SaveWorkOrderContext();

                    Log_files.AddToLandaroLog(MainModuls._Work_Module, "work_order_2021",
                        "Arbejdsordre " + CurrentWo_TmpHeader.BilagsNr + " arkiveret");
                    BookWorkOrder.ArchiveOnId(CurrentWo_TmpHeader, true);

                    // If tab 1 of mcTab is showing, the view returns to tab 0.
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

                    // Two pipe-separated lists of tool keys are passed. The archive key "arkivere"
                    // sits in the second list next to the book, print and pick-list keys.
                    MenuClass.ToolbarManagerEnableDisable(
                        "add|indlæs|delline|refresh|printoversigt",
                        "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);


                    mcTab.SelectedTab = mcTab.Tabs[0];
                    mcTab.ActiveTab = mcTab.Tabs[0];

                    mcTab.SelectedTab = mcTab.Tabs[0];
                    mcTab.ActiveTab = mcTab.Tabs[0];

                    // Only tab 0 stays enabled and tabs 1 to 4 are disabled. mcTab therefore needs
                    // at least five tabs, or the indexing throws.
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
                // The timestamp becomes file-name friendly by turning slashes and spaces into
                // underscores and dropping colons. Under the current culture a pattern like
                // "dd/MM/yyyy HH:mm:ss" comes out as "dd_MM_yyyy_HHmmss".
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/","_").Replace(" ","_").Replace(":",""), "work_order_2021.cs this.ToolClick_to_archive (#SendToAchive_ok = true)",
                    err, "");
                LandaroMessageBox.Show("Arkivering af arbejdsordren fejlede og er muligvis kun delvist udført." + Environment.NewLine + err.Message,
                    "ARKIVERE opgave", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the document popup for the current work order and then refreshes the ribbon's
        /// documents indicator. Without the Documents licence only a popup notice appears.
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
                // A failed parse leaves orderNr at 0, which differs from any real header number
                // and so forces a reload. Either way orderNr is later overwritten from the header.
                int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value), out orderNr);
                if (CurrentWo_TmpHeader == null || orderNr != CurrentWo_TmpHeader.BilagsNr)
                {
                    // Get_current_wo(0, true) is called whenever there is no header or it belongs
                    // to another order than the selected row, so the values read below match the
                    // grid selection.
                    Get_current_wo(0, true);
                }
                SaveWorkOrderContext();

                orderNr = CurrentWo_TmpHeader.BilagsNr;
                kundeNr = CurrentWo_TmpHeader.FakKundeNr;
                kundeNavn = CurrentWo_TmpHeader.FakKundeNavn;
                // The values are turned into strings first, so "True"/"False" parse as expected,
                // while null becomes an empty string and yields false.
                bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.sync_to_mobil), out syncToMobil);
                bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.is_sync_to_mobil), out isSyncToMobil);
                documentFolderPath = Convert.ToString(CurrentWo_TmpHeader.doc_folder_path);

                // The active row is checked again because the reload and save above ran between
                // the first check and here.
                if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index >= 0)
                {
                    // The provider name is compared in lower case against "apacta", "reeft" and
                    // "arkamobile". Any other name with the mobile app switched on opens no popup,
                    // though the document count below still runs.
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
                            // Only the reeft branch passes the extra combine argument. It is true
                            // only when both sync_to_mobil and is_sync_to_mobil parsed as true.
                            var COMBINE = false;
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
                        // Used when the mobile app is off or no provider is set. It opens the same
                        // popup as the apacta branch.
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
                    // After the popup closes, documents are counted again so the ribbon shows the
                    // state left behind by any adds or deletes in the dialog.
                    using (var _db = new db_conn(Name)) {
                        var doc_exists = false;
                        var numberOfDocuments = 0;
                        var local_numberOfDocuments = 0;
                        // Files in the order's folder are counted only when doc_folder_wo_active
                        // is set; otherwise they count as 0.
                        if (generally_settings.doc_folder_wo_active) {
                            local_numberOfDocuments = Document_tools.CountFilesInDirectory(documentFolderPath);
                        }

                        doc_exists = DAL.db_documents_func.document_exist(kundeNr, (int)DocumentFromModule._INVENTORY, (int)DocumentFromSubModule._WorkOrderController, Convert.ToString(orderNr), _db.da, ref numberOfDocuments);
                        // For example, 2 stored documents plus 3 folder files gives 5, which
                        // forces doc_exists to true. When both are 0, doc_exists keeps the result
                        // of document_exist.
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
        /// Opens the sales overview for one selected work order and refreshes the list and totals
        /// when the dialog reports its flag.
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
                // The subtotal is parsed from the cell's display text under the current culture.
                // Text that fails to parse counts as 0, so the user gets the no-lines message.
                decimal.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["Subtotal"].Text), out subtotal);
                if (subtotal != 0.00M)
                {
                    var save_BilagsNr = 0;
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Text), out save_BilagsNr);
                    var save_BilagsType = 0;
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsType"].Text), out save_BilagsType);

                    // alt_bilags_nr is always 0 here, and show_type is always _ARBEJDSORDRE.
                    var form1 = new Sales_overview(show_type, save_BilagsNr, save_BilagsType, alt_bilags_nr);
                    form1.ShowDialog(this);
                    // The flag is read before Dispose so it is taken while the form is still
                    // intact.
                    bool checkVareTypeFejl = form1._checkVareTypeFejl;
                    form1.Dispose();

                    if (checkVareTypeFejl)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The selection is checked again because it can change while the modal
                        // dialog is open. Header totals are recalculated only when exactly one row
                        // is still selected.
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
        /// Prints the picking list for the current order, but only when Validate_InvoiceLines(true,
        /// true) passes.
        /// </summary>
        private void ToolClick_pick_list()
        {
            if (this.Validate_InvoiceLines(true, true))
            {

                // The view switches to tab 1 of mcTab and tab 0 of tcThisBilag before saving, so
                // printing starts from a fixed tab state.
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
                // A fresh stamp from tools.UnikFormStamp goes into Tag just before the save and
                // print calls.
                this.Tag = tools.UnikFormStamp().ToString();
                SaveWorkOrderContext();
                Print_wo_order_pluk_list();
            }
        }
    }
}
