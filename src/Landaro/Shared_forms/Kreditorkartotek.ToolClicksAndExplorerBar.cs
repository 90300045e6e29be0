/*
 * Handles the menu actions of the creditor register form: choosing a posting period, opening
 * documents attached to a posting line, and the left explorer bar items for switching tabs,
 * printing a supplier turnover list or address labels, exporting grids to Excel, merging two
 * creditors and sorting creditors into active and inactive. Most actions read the active row of
 * gridKreditor or gridPoster and open a modal dialog. On OK they reload data through GetPosts,
 * refresh_grid or LoadFormDataRefresh. Shared state includes the StartDate/EndDate period, the
 * show_on_list filter and the GlobalVar print settings that the print dialog fills before a report
 * is produced.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Utilities.Loader;
using Landaro.Reports;
using Landaro.Utilities.EF;
using Landaro.EDI.Peppol;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json;
using System.Diagnostics;
using Landaro.Functions;
using System.Linq;
using Infragistics.Documents.Excel;
using System.Security.AccessControl;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.Shared_forms
{
    public partial class Kreditorkartotek : Form
    {
        #region FORMLIGE_ME
        /// <summary>
        /// Lets the user pick a new from/to period, prefilled with the current StartDate and
        /// EndDate, and then reloads the posts of the creditor in the active gridKreditor row for
        /// that period. Exceptions are not shown to the user; they are passed to
        /// Log_files.Error_log_email.
        /// </summary>
        private void ToolClick_Periode()
        {
            try
            {
                SelectFromToDates fsft = new SelectFromToDates
                {
                    dtpListStartDate = { DateTime = StartDate },
                    dtpListSlutDate = { DateTime = EndDate }
                };

                // If GlobalVar.FromYear does not parse, TryParse sets df_GlobalrisYear to
                // DateTime.MinValue, and that value becomes the dialog's fiscal year start.
                DateTime.TryParse(GlobalVar.FromYear, out DateTime df_GlobalrisYear);
                fsft.ThisFiscalYear_start = df_GlobalrisYear;

                if (fsft.ShowDialog() == DialogResult.OK)
                {
                    // The period is only changed on OK; closing the dialog any other way keeps the
                    // old StartDate and EndDate and reloads nothing.
                    StartDate = fsft.dtpListStartDate.DateTime;
                    EndDate = fsft.dtpListSlutDate.DateTime;

                    //Only get posts where user select row in gridKreditor
                    string selected_kredit_nr = Convert.ToString(gridKreditor.ActiveRow.Cells["KreditorNr"].Value);
                    GetPosts(selected_kredit_nr, true);
                }
                fsft.Dispose();
            }
            catch (Exception e)
            {
                // The log key is the current time as text, with slashes and spaces turned into
                // underscores and colons removed; the class and method names come from reflection.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ".cs " + System.Reflection.MethodInfo.GetCurrentMethod().Name + " (#FULL)", e, "");
            }
        }

        /// <summary>
        /// Opens the documents attached to the active posting line, but only when the Documents
        /// license is present. The line's BilagsType chooses the source: "K" looks documents up by
        /// the line's unique_guid_line, and "L" looks up purchase invoice documents by creditor
        /// account and voucher number. Any other type opens no popup.
        /// </summary>
        private void ToolClick_records_documents()
        {
            if (LicenseUtils.Documents == true)
            {
                if (gridPoster.ActiveRow != null && gridPoster.ActiveRow.Index >= 0)
                {
                    string postType = Convert.ToString(gridPoster.ActiveRow.Cells["BilagsType"].Value);
                    string accountNr = Convert.ToString(gridPoster.ActiveRow.Cells["KontoNr"].Value);
                    string sourceNumber = Convert.ToString(gridPoster.ActiveRow.Cells["BilagsNr"].Value);

                    if (postType == "K")
                    {
                        // For "K" lines the module is Unknown and no account number is passed; the
                        // popup is keyed only by the line guid.
                        DocumentsPopup documentsPopup = new DocumentsPopup(DocumentFromModule.Unknown, DocumentFromSubModule.Bilagsfil, null, Convert.ToString(gridPoster.ActiveRow.Cells["unique_guid_line"].Value));
                        documentsPopup.lNavnDocumentFrom.Text = "Dokumenter: Kreditor " + gridPoster.ActiveRow.Cells["KontoNr"].Value + " Bilagsnr. " + gridPoster.ActiveRow.Cells["BilagsNr"].Value + " - " + gridPoster.ActiveRow.Cells["Tekst"].Value + ")";
                        documentsPopup.AutoOpenSingleDoc = false;
                        documentsPopup.AllowDelete = false;
                        documentsPopup.DocFolderPath = "";
                        documentsPopup.Prefix = "";
                        documentsPopup.ShowDialog();
                    }
                    else if (postType == "L")
                    {
                        DocumentsPopup documentsPopup = new DocumentsPopup(DocumentFromModule.Indkøb, DocumentFromSubModule.Faktura, accountNr, sourceNumber);
                        documentsPopup.lNavnDocumentFrom.Text = "Dokumenter: Faktura nr. " + sourceNumber + "  - Kreditor: (" + accountNr + ") ";
                        // Only invoice lines follow creditor_settings for auto-opening a single
                        // document; "K" lines always have it off.
                        documentsPopup.AutoOpenSingleDoc = creditor_settings.buy_auto_open_single_doc;
                        documentsPopup.AllowDelete = false;
                        documentsPopup.DocFolderPath = "";
                        documentsPopup.Prefix = "";
                        documentsPopup.ShowDialog();
                    }

                    // Runs after the popup has closed, and also for line types that opened no
                    // popup.
                    CheckContainDocument();
                }
                else
                {
                    // Reached when gridPoster has no active row or its active row has a negative
                    // index.
                    LandaroMessageBox.Show("Linje ikke valgt!!", "Vælg en linje, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // Without the Documents license, a desktop alert is shown instead of the popup.
                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Licens til dokumenter", "Licens til dokumenter kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "Kassekladde", "Kassekladde", new Size(300, 200));
            }
        }

        /// <summary>
        /// Dispatches a click on the left explorer bar by the item's key. The local menu splitter
        /// is collapsed first. A key that matches no case does nothing in the switch, and every
        /// click, matched or not, ends with LoadMenuData.
        /// </summary>
        private void ultraExplorerBarLeft_ItemClick(object sender, ItemEventArgs e)
        {
            Local_menu_splitter.Collapsed = true;

            string key = "";

            key = e.Item.Key;

            switch (key)
            {
                case "ShowPoster": //Posteringer          
                    // Tab 2 is selected and activated only when it is not already the selected
                    // tab.
                    if (mcTab.SelectedTab.Index != 2)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[2];
                        mcTab.ActiveTab = mcTab.Tabs[2];
                    }
                    break;
                // Prints the supplier turnover list. The prompt starts with the period from one
                // year ago to now and a group combo filled from DBKregrpFunc.GetKreditorGrupper,
                // showing Navn and returning GruppeNr. After OK, a print dialog chooses the
                // output, the turnover data is fetched for the chosen period and group, and
                // ReportsShared prints it.
                case "turnoverlist":
                    {
                        DateTime fromd = DateTime.Now.AddYears(-1);
                        DateTime tod = DateTime.Now;
                        PrintTurnoverPrompt ptp = new PrintTurnoverPrompt();
                        ptp.Text = "Udskrift";
                        ptp.cal_from_period.Value = fromd;
                        ptp.cal_to_period.Value = tod;
                        DataTable dt_groups = new DataTable();
                        dt_groups = DBKregrpFunc.GetKreditorGrupper();
                        ptp.cb_group.DataSource = dt_groups;
                        ptp.cb_group.DisplayMember = "Navn";
                        ptp.cb_group.ValueMember = "GruppeNr";
                        if (ptp.ShowDialog() == DialogResult.OK)
                        {
                            // The report detail and the print call both use the fixed language
                            // code "dk".
                            string ln = "dk";
                            ReportDetailData rdd = ReportDetail.GetReportDetail(null, "TurnoverListSupplier", null, null, null, ln);
                            PromptPrint pp = new PromptPrint();
                            // Print preview, PDF file and Excel are removed from the output
                            // choices offered by PromptPrint.
                            List<RepOutputType> l_remove = new List<RepOutputType>();
                            l_remove.Add(RepOutputType.PrintPreview);
                            l_remove.Add(RepOutputType.PDF_file);
                            l_remove.Add(RepOutputType.Excel);
                            pp.RemoveFromList = l_remove;
                            pp.tbNumberOfCopies.Value = rdd.NumCopies;
                            // The dialog result is mapped to GlobalVar: OK stores the chosen
                            // output index and copy count, Cancel stores -1 for both, and any
                            // other result falls back to output 0 with one copy.
                            DialogResult dr = pp.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                GlobalVar.PrintOutputTo = pp.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = (int)pp.tbNumberOfCopies.Value;
                            }
                            else if (dr == DialogResult.Cancel)
                            {
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }

                            pp.Dispose();

                            // A PrintOutputTo of -1 (Cancel) skips fetching and printing entirely.
                            if (GlobalVar.PrintOutputTo > -1)
                            {
                                ReportsShared rs = new ReportsShared(rdd, false, false);
                                DateTime fd = fromd;
                                DateTime td = tod;
                                string gn = "";
                                // When the calendar text does not parse, TryParse sets the date to
                                // DateTime.MinValue, replacing the fromd/tod value assigned just
                                // above.
                                DateTime.TryParse(ptp.cal_from_period.Text, out fd);
                                DateTime.TryParse(ptp.cal_to_period.Text, out td);
                                // With no group chosen, gn stays an empty string; both the group
                                // value and the combo's display text go to Get_Kre_TurnoverList.
                                if (ptp.cb_group.Value != null)
                                {
                                    gn = ptp.cb_group.Value.ToString();
                                }
                                DataTable dtForPrint = Landaro.DAL.DBKreditorFunc.Get_Kre_TurnoverList(fd, td, gn, ptp.cb_group.Text);
                                // When printing reports failure, the prompt is disposed and break
                                // leaves the switch early; LoadMenuData after the switch still
                                // runs.
                                if (!rs.PrintTurnoverList(rdd, dtForPrint, 1, "dk", false, TurnoverListType.Kreditor))
                                {
                                    ptp.Dispose();
                                    break;
                                }
                            }
                            ptp.Dispose();
                        }
                        else
                        {
                            ptp.Dispose();
                        }
                        break;
                    }
                case "Adresses":
                    // This needs an active supplier row. Without one nothing is opened.
                    if (gridKreditor.ActiveRow != null)
                    {
                        // The address form is opened for the active creditor number with the type
                        // "kreditor"; the using block disposes it when the dialog closes.
                        using (AddressesForm af = new AddressesForm(gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString(), "kreditor", -1))
                        {
                            af.ShowDialog();
                        }
                    }
                    break;
                // Exports gridKreditor to Excel while a small wait form is shown.
                // Grid_export.excel fills saveAsPath and returns true when a file was written. The
                // user is then asked whether to open the file. A false result shows the cancelled
                // text instead.
                case "List_to_excel":
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                    {
                        string saveAsPath = "";
                        if (Grid_export.excel(gridKreditor, ref saveAsPath) == true)
                        {
                            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                            if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                            {
                                // Process.Start with a file path opens the file in the application
                                // associated with its type.
                                System.Diagnostics.Process.Start(saveAsPath);
                            }
                        }
                        else
                        {
                            _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);
                        }
                    }
                    // The wait form is closed with a 1000 argument and disposed on both the
                    // success and the cancelled path.
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    break;
                // Same flow as List_to_excel, but exports gridPoster, the postings grid.
                case "Posts_to_excel":

                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                    {
                        string saveAsPath = "";
                        if (Grid_export.excel(gridPoster, ref saveAsPath) == true)
                        {
                            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                            if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                            {
                                System.Diagnostics.Process.Start(saveAsPath);
                            }
                        }
                        else
                        {
                            _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);
                        }
                    }
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    break;
                // Opens the merge dialog. The active creditor is preset as SubSupplier only when
                // exactly one row is selected and a row is active; otherwise SubSupplier starts as
                // null. OK reloads the form and reports that SubSupplier's data went into
                // MainSupplier and that SubSupplier was deleted. Any result other than OK or
                // Cancel also reloads and reports that the merge did not happen.
                case "merge_creditor":
                    {
                        string mergeTo_supply_no = "";
                        Utilities.EF.Kreditor mergeTo_creditor = null;
                        if (gridKreditor.ActiveRow != null && gridKreditor.Selected.Rows.Count == 1)
                        {
                            mergeTo_supply_no = gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString();
                            string mergeTo_name = gridKreditor.ActiveRow.Cells["Navn"].Value.ToString();
                            // FirstOrDefault yields null when the number is not among the
                            // suppliers in InMemoryLists.Suppliers(false).
                            mergeTo_creditor = InMemoryLists.Suppliers(false).Where(w => w.KreditorNr == mergeTo_supply_no).FirstOrDefault();
                        }
                        MergeCreditor mergeForm = new MergeCreditor();
                        mergeForm.SubSupplier = mergeTo_creditor;
                        mergeForm.Text = "Sammenlæg Kreditor";
                        DialogResult result1 = mergeForm.ShowDialog();
                        if (result1 == DialogResult.OK)
                        {
                            LoadFormDataRefresh();
                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kreditor sammenlægning", "Data fra Kreditor " + mergeForm.SubSupplier.KreditorNr + " er blevet lagt sammen med " + mergeForm.MainSupplier.KreditorNr + "." + Environment.NewLine + "Kreditor " + mergeForm.SubSupplier.KreditorNr + " er blevet slettet.", "Sammenlægning", "KreditorKartotek", new Size(300, 200));
                        }
                        else if (result1 != DialogResult.Cancel)
                        {
                            LoadFormDataRefresh();
                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kreditor sammenlægning", "Der er sket en fejl ved sammenlægningen, så Kreditor " + mergeForm.SubSupplier.KreditorNr + " er ikke blevet lagt sammen med " + mergeForm.MainSupplier.KreditorNr + ".", "Sammenlægning", "KreditorKartotek", new Size(300, 200));
                        }
                        mergeForm.Dispose();
                        break;
                    }
                // Shows all creditors regardless of status. The grid is only refreshed when the
                // new filter differs from GlobalVar.show_on_kre_list_static, so clicking the
                // current choice again reloads nothing.
                case "show_full": // Vis alle
                    Cursor.Current = Cursors.WaitCursor;
                    show_on_list = active_status.Enhver;

                    if (GlobalVar.show_on_kre_list_static != show_on_list)
                    {
                        refresh_grid(true);
                    }

                    Cursor.Current = Cursors.Default;
                    break;
                // Same as show_full but filters to active creditors.
                case "show_active":
                    Cursor.Current = Cursors.WaitCursor;
                    show_on_list = active_status.Aktiv;

                    if (GlobalVar.show_on_kre_list_static != show_on_list)
                    {
                        refresh_grid(true);
                    }

                    Cursor.Current = Cursors.Default;
                    break;
                // Lets the user move creditors between an active and an inactive list. All
                // creditors with balances are loaded once over a connection named after this form;
                // the table is also stored in dt_kreditor. A copy is made so that one table can
                // keep only the active rows and the other only the inactive ones.
                case "active_inactive":
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        QueryForm_2 f = new QueryForm_2("KreditorNr", true);

                        DataTable dt_all = dt_kreditor = db_creditor_func.get_all_creditor_with_balance(active_status.Enhver, null, conn.da);
                        var dt_all_2 = dt_all.Copy();

                        // DataTable.Select returns an array, so removing rows from the table while
                        // looping over that array is allowed. This loop leaves dt_all holding only
                        // rows whose is_active is not 0.
                        foreach (DataRow row in dt_all.Select(@"is_active = 0"))
                        {
                            var is_active = row["is_active"].ToString();
                            if (is_active == "0")
                            {
                                dt_all.Rows.Remove(row);
                            }
                        }
                        // Leaves dt_all_2 holding only rows whose is_active is not 1, which makes
                        // it the inactive list.
                        foreach (DataRow row in dt_all_2.Select(@"is_active = 1"))
                        {
                            var is_active = row["is_active"].ToString();
                            if (is_active == "1")
                            {
                                dt_all_2.Rows.Remove(row);
                            }
                        }

                        f.Text = "Kreditor aktiv/inaktiv";
                        f._dt_list1 = dt_all;
                        f._dt_list2 = dt_all_2;
                        f.lbl_list1.Text = "Aktive kreditor";
                        f.lbl_list2.Text = "Inaktive kreditor";

                        // The grid is reloaded only when the dialog closes with OK.
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            refresh_grid(true);

                            Cursor.Current = Cursors.Default;
                        }
                    }
                    break;
                    #region Creditor labels
                    // Prints address labels for creditors picked in a selection prompt shown
                    // without a period. The selected creditor numbers are matched against active
                    // suppliers only, so a selected inactive creditor gets no label. Any exception
                    // is logged under a fixed name instead of being shown.
                    case "creditor_labels":
                        try
                        {
                            var form = new prompt_select_creditor("creditor_labels");
                            form.with_period = false;
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                List<string> selected_list = form.selected_list;

                                // Active suppliers from the in-memory list are converted to a
                                // DataTable named "Kreditor" so their rows can be filtered with
                                // Field<string>("KreditorNr").
                                var creditors = ListConverter.ListConverter_ToDataTable(InMemoryLists.Suppliers(false).Where(w=>w.is_active == 1).ToList(), "Kreditor");
                                var records_query = creditors.AsEnumerable()
                                                            .Where(x => selected_list.Any(b => x.Field<string>("KreditorNr") == b));

                                string ldn = "dk";
                                ReportDetailData rdd = ReportDetail.GetReportDetail(null, "Kre_Labels", null, null, null, ldn);

                                ReportsPurchase rp = new ReportsPurchase(rdd);

                                // Clone copies only the columns, so selected_creditors starts
                                // empty and receives just the matching rows; with no match, the
                                // print call gets an empty table.
                                DataTable selected_creditors = creditors.Clone();
                                if (records_query.Any())
                                {
                                    foreach (var record in records_query)
                                    {
                                        selected_creditors.ImportRow(record);
                                    }
                                }
                                rp.Print_Creditor_labels(rdd, selected_creditors, false, ldn);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "KreditorKartotek.cs ultraExplorerBarLeft_ItemClick (#FULL)", ex, "");
                        }
                            break;

                    #endregion
            }

            // Runs after every explorer bar item, including the turnover print that left the
            // switch early.
            LoadMenuData();
        }

        private void ultraExplorerBarLeft_Leave(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
