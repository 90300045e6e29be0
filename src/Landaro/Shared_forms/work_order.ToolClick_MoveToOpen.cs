/*
 * Reopens an archived work order chosen in the header grid, and handles the form's side menu.
 * ToolClick_MoveToOpen first requires that any parent work order is still among the active
 * headers, then asks for confirmation. It then moves the archived header back into the temporary
 * tables, deletes the archive copy, and removes the inventory transactions of the old lines. Each
 * item line is then rebooked as a negated inventory journal entry with a fresh transaction before
 * stock is recalculated. Every database step in that path shares one db_conn whose adapter is
 * handed to each helper. local_menu_ItemClick dispatches on the clicked item's key to a
 * product-group report or to an Excel export of either grid.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.inven_jour_entries;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using Loader = Landaro.Utilities.Loader;
using SelectFromToDates = GlobalFormLib.SelectFromToDates;
namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        /// <summary>
        /// Works only with an active row, whose Bilagsnr, ParentNo, BilagsType and id cells drive
        /// every lookup. A cell that does not parse leaves its variable at 0, so a blank ParentNo
        /// counts as having no parent.
        /// </summary>
        private void ToolClick_MoveToOpen()
        {
            int ParentNo;
            // Despite its name, true means the reopen may go ahead. The parent check sets it false
            // and fills Canceled_text, which is shown at the end instead.
            bool create_canceled = true;
            string Canceled_text = "";
            if (grid_list.ActiveRow == null)
            {
                return;
            }
            // ActiveBilagsNr is used only to build the validation message below.
            int.TryParse(grid_list.ActiveRow.Cells["Bilagsnr"].Value.ToString(), out int ActiveBilagsNr);

            int.TryParse(grid_list.ActiveRow.Cells["ParentNo"].Value.ToString(), out ParentNo);
            // A child order can be reopened only while its parent is in the list from
            // BuildWorkOrder_HeaderList. For example, child 1052 with ParentNo 1040 is blocked
            // when no header there has BilagsNr 1040.
            if (ParentNo != 0) // Find parrent work_order
            {
                // Where is deferred, so the header list is only enumerated when Count() runs on
                // the next line.
                IEnumerable<WorkOrder_HeaderList> Items = BuildWorkOrder_HeaderList().Where(w => w.BilagsNr == ParentNo);
                if (Items.Count() == 0)
                {
                    create_canceled = false;
                    Canceled_text += "Arbejdsordren " + ActiveBilagsNr + " kan ikke åbnes da det er en underarbejsordre til " + ParentNo + ", som ikke længere er en aktiv arbejdsordre." + Environment.NewLine + Environment.NewLine + "Genåbne arbejdsordre " + ParentNo + " for derefter at kunne genåbne arbejdsordr " + ActiveBilagsNr + ".";
                }
            }

            if (create_canceled)
            {
                // ActiveRow was already checked above; the Index test also rules out a row whose
                // Index is -1.
                if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1)
                {
                    // The && chain evaluates the confirmation dialog last, so it appears only when
                    // both BilagsType and BilagsNr parse. Answering No ends the method without any
                    // message.
                    if (int.TryParse(grid_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out int BilagsType) && int.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out int BilagsNr) && LandaroMessageBox.Show("Vil du genåbne arbejdsordre nr.: " + BilagsNr + ", for yderligere fakturering/bogføring!", "Genåbning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // One connection serves the whole reopen: its da adapter, and its cn for
                        // the transaction builder, go to each helper. The using block disposes it
                        // when the block ends, also on an exception.
                        using (var conn = new db_conn("DBOpgavebilag.cs"))
                        {

                            // id_parrent is the grid row's id, used to fetch the lines still
                            // attached to the archived header.
                            int.TryParse(grid_list.ActiveRow.Cells["id"].Value.ToString(), out int id_parrent);

                            // dt only serves as an existence check. With no archive header for
                            // this type and number, nothing is moved and the retry message in the
                            // outer else is shown.
                            DataTable dt = DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(BilagsType, BilagsNr);
                            // dtAll is read before the move, so it holds the line set as it was,
                            // with each line's identification_id. It is used both to delete old
                            // transactions and for the final stock update.
                            DataTable dtAll = db_work_order_func.get_OPGLIN_by_wo_head_id(0, id_parrent, conn.da);
                            // Filled by Move_archive_to_active through ref with the id of the new
                            // temporary header, and used for every later lookup of header and
                            // lines.
                            int newOpghvdTmpId = 0;
                            if (dt.Rows.Count != 0)
                            {
                                // Only a successful move continues; the log entry, archive
                                // deletion, transaction cleanup and rebooking all sit inside this
                                // branch.
                                if (DBOpgavebilagFunc.Move_archive_to_active(BilagsNr, ref newOpghvdTmpId))
                                {
                                    Log_files.AddToLandaroLog(MainModuls.Ordreapp, "work_order", "Arbejdsordre " + BilagsNr + " genåbnet!");
                                    // Deleting the archive copy only decides which message is
                                    // shown; the inventory steps below run either way.
                                    if (DBOpgavebilagFunc.SletArkivBilagOpgave(BilagsType, BilagsNr))
                                    {
                                        LandaroMessageBox.Show("Arbejdsordre " + BilagsNr + " er nu genåbnet!", "Genåbnet!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        // The reload and grid refresh run only on this fully
                                        // successful path, not after the exclamation message in
                                        // the else.
                                        UdLaesBilag(false);
                                        refresh_grid(false, false, "ultraToolbarsManager1_ToolClick movetoopen");
                                    }
                                    else
                                    {
                                        LandaroMessageBox.Show("Arbejdsordre " + BilagsNr + " er genåbnet, men det skete fejl ved sletning!" + "\n" + "Kontakt din Landaro administrator, for yderligere info.", "Genåbnet!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }


                                    // First clear inven_transactions, if any
                                    foreach (DataRow dr in dtAll.Rows)
                                    {
                                        // identification_id links a line to its inventory
                                        // transactions. Lines with 0 or an unparsable value are
                                        // skipped.
                                        long.TryParse(dr["identification_id"].ToString(), out long identification_id);

                                        if (identification_id > 0)
                                        {
                                            //no more transactions, clear inven_transaction to recreate transactions
                                            DataTable dtBuffer = new DataTable();
                                            dtBuffer = db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, conn.da);
                                            dtBuffer.Clear();
                                        }
                                    }


                                    //// move opghvd_tmp and opglin_tmp..
                                    var b = db_work_order_func.get_OPGHVD_TMP_by_id(newOpghvdTmpId, conn.da);
                                    // Without the new temporary header row there are no values to
                                    // rebook, so the whole rebooking is skipped. The two stock
                                    // updates after it still run.
                                    if (b.Rows.Count > 0)
                                    {
                                        // The header values are read once from the first row and
                                        // reused for every line in the loop.
                                        decimal.TryParse(Convert.ToString(b.Rows[0]["BundRabatPct"]), out decimal OpgRabatPct);
                                        string FakKundeNr = b.Rows[0]["FakKundeNr"].ToString();
                                        string FakKundeNavn = b.Rows[0]["FakKundeNavn"].ToString();
                                        // An empty Valuta falls back to the active standard
                                        // currency, so every journal entry gets a currency.
                                        string Valuta = b.Rows[0]["Valuta"].ToString() != "" ? b.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                                        decimal.TryParse(Convert.ToString(b.Rows[0]["Kurs"]), out decimal Kurs);
                                        int.TryParse(Convert.ToString(b.Rows[0]["tax_code"]), out int tax_code);
                                        int.TryParse(Convert.ToString(b.Rows[0]["BilagsNr"]), out int BilagsNo);
                                        // Status is cast to Inven_trans_line_status for the
                                        // posting text and is also passed to the transaction
                                        // builder.
                                        int.TryParse(Convert.ToString(b.Rows[0]["OpgStatus"]), out int Status);

                                        // move opglin_tmp from newOpghvdTmpId...
                                        var l1 = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(newOpghvdTmpId, false, conn.da);
                                        // Only the lines of the new temporary header are rebooked;
                                        // an empty set leaves nothing to book.
                                        if (l1.Rows.Count > 0)
                                        {
                                            foreach (DataRow rowLin in l1.Rows)
                                            {
                                                // Never changed inside the loop, so every item line
                                                // asks for its transaction at once.
                                                bool CreateTransactionNow = true;
                                                // Reset for each line and filled by reference by the
                                                // transaction builder. The resulting value is then
                                                // written back onto the line.
                                                long identification_id_current = 0;
                                                int.TryParse(Convert.ToString(rowLin["LinieType"]), out int LinieType);
                                                string ItemNr = Convert.ToString(rowLin["VareNr"]);
                                                decimal.TryParse(Convert.ToString(rowLin["Antal"]), out decimal Antal);
                                                int.TryParse(Convert.ToString(rowLin["Lokation"]), out int LokationId);
                                                decimal.TryParse(Convert.ToString(rowLin["pris"]), out decimal pris);
                                                decimal.TryParse(Convert.ToString(rowLin["Moms"]), out decimal Moms);
                                                decimal.TryParse(Convert.ToString(rowLin["Ialt"]), out decimal Ialt);

                                                // Only item lines (LinieType 1) touch inventory;
                                                // lines of other types are read but left unchanged.
                                                if (LinieType == 1) // Vare/produkt!
                                                {
                                                    // Create invnetory transctions description
                                                    string Description = "", Note = "";
                                                    // A one-entry journal list in which quantity,
                                                    // amount, VAT and total are all negated. For
                                                    // example, a line with Antal 3, pris 100, Moms 75
                                                    // and Ialt 375 books -3, -100, -75 and -375.
                                                    List<InvenJourEntries> invenjourentryies = new List<InvenJourEntries>
                                        {
                                            new InvenJourEntries
                                            {
                                                Company = GlobalVar.ActiveId ,
                                                inven_jour_id = 0,
                                                line_number = 0,
                                                dato = DateTime.Now,
                                                line_type = 0 , //0=Item, 1=Fixed asset, 2=Electronic asset, 3=G/L account, 4=Absence, 5=Resource, 9=comment
                                                annex_no = BilagsNo,
                                                item_number = ItemNr, // Varenr X
                                                posting_text = SystemEnums.GetDescription((Inven_trans_line_status)Status) + " (D:" + FakKundeNr + " B:" + BilagsNo + " V:" + ItemNr + ")", // Sælgvare
                                                quantity = Antal * -1, // Antal
                                                location_id = LokationId, // Lokation
                                                amount = pris * -1, // Pris
                                                currency = Valuta, // Valuta
                                                exchange_rate = Kurs,
                                                vat_code = Convert.ToString(tax_code),
                                                vat_amount = Moms * -1, // Momsbeløb
                                                amount_total = Ialt * -1, // i alt beløb
                                                location_to_id = LokationId,//.. evt. dummy værdi for at få opdatering sat på plads!
                                                force_location = false
                                            }
                                        };

                                                    // Books the journal entry on the shared adapter,
                                                    // with WorkOrder/WO as source labels, before the
                                                    // transaction is built from the line.
                                                    FinanceFunctions.inven_entries_book(ref Description, ref Note, invenjourentryies, "WorkOrder", "WO", false, conn.da);
                                                    // Cleared again so that the identification id comes
                                                    // only from the transaction builder call below.
                                                    identification_id_current = 0;
                                                    // Create first "line of inven transaction"
                                                    _ = InventoryFunctions.create_inven_transactions_from_order_lines(GlobalVar.ActiveId, rowLin, CreateTransactionNow, this_order_processing, null, Status, OpgRabatPct, ref identification_id_current, FakKundeNr, FakKundeNavn, 2, Valuta, Kurs, tax_code, conn.da, conn.cn, false);



                                                    // Now update m_date, m_by and identification_id on the line
                                                    rowLin["m_date"] = DateTime.Now;
                                                    // The line is stamped with the current user and
                                                    // time, the new identification_id and line_action 0
                                                    // before it is saved.
                                                    rowLin["m_by"] = GlobalVar._CurrentUserId;
                                                    rowLin["identification_id"] = identification_id_current;
                                                    rowLin["line_action"] = 0;
                                                    // Clone copies only the schema, so updateDt holds
                                                    // just this line's values. DoUpdate therefore writes
                                                    // a single row, keyed on the id column.
                                                    DataTable updateDt = l1.Clone();
                                                    updateDt.Rows.Clear();
                                                    updateDt.Rows.Add(rowLin.ItemArray);
                                                    var _StatisticCode = updateDt.Rows[0]["id"];
                                                    _ = global::ToolLib.DbFunctionsAll.DoUpdate(updateDt, 0, 1, true, "id");
                                                }
                                            }


                                        }
                                    }

                                    // Runs after all lines are rebooked. Stock is recalculated
                                    // first for the new header's OPGLIN_TMP lines, then for the
                                    // line set captured in dtAll before the move.
                                    InventoryFunctions.update_inventory_from_inven_transactions(newOpghvdTmpId, "OPGLIN_TMP", conn.da);
                                    InventoryFunctions.update_inventory_from_inven_transactions(dtAll, true, conn.da);
                                }
                                else
                                {
                                    // Shown when the move fails; no archive deletion, transaction
                                    // cleanup or rebooking has run at this point.
                                    LandaroMessageBox.Show("Arbejdsordre " + BilagsNr + " kunne ikke genåbnes, prøv igen!", "Genåbnet!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                            else
                            {
                                // Shown when no archive header matched, with the same text as a
                                // failed move.
                                LandaroMessageBox.Show("Arbejdsordre " + BilagsNr + " kunne ikke genåbnes, prøv igen!", "Genåbnet!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                }
            }
            else
            {
                // Shows the parent-check text built above; no database work has been done at this
                // point.
                LandaroMessageBox.Show(Canceled_text, "Validering", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The menu collapses before the switch for every key; keys without a case do nothing more.
        /// </summary>
        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            local_menu_splitter.Collapsed = true;
            var NextKeyToOpen = e.Item.Key;
            switch (NextKeyToOpen)
            {
                case "product_groups":
                    {
                        // The date dialog opens with a range from the start of last month to
                        // today.
                        SelectFromToDates f = new SelectFromToDates()
                        {
                            dtpListStartDate = { DateTime = global::ToolLib.DatesClass.GetStartOfLastMonth() },
                            dtpListSlutDate = { DateTime = DateTime.Today }
                        };

                        // special changes
                        f.cb_01.Visible = false;
                        ((Infragistics.Win.UltraWinEditors.UltraToggleEditorBase)f.cb_01).Checked = false;
                        // Both checkboxes are hidden and forced unchecked, so the user cannot set
                        // either.
                        f.cb_02.Visible = false;
                        ((Infragistics.Win.UltraWinEditors.UltraToggleEditorBase)f.cb_02).Checked = false;

                        f._thisMode = "thismonth";

                        // If GlobalVar.FromYear does not parse, date stays DateTime.MinValue and
                        // becomes the fiscal-year start.
                        DateTime.TryParse(GlobalVar.FromYear, out DateTime date);
                        f.ThisFiscalYear_start = date;

                        // special changes end


                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            // The dates are read only after the dialog returned OK.
                            DateTime startDate = f.dtpListStartDate.DateTime;
                            DateTime endDate = f.dtpListSlutDate.DateTime;

                            string language = "dk";
                            // Report details are looked up by report name with language "dk". rd
                            // supplies the default copy count and is passed on to the report.
                            ReportDetailData rd = Reports.ReportDetail.GetReportDetail(null, "ArOrdre_varegrupper_liste", null, null, null, language);
                            PromptPrint promptPrint = new PromptPrint();
                            // The list handed to the prompt as RemoveFromList names print, screen
                            // and PDF.
                            List<RepOutputType> RemoveFromRepOutputTypeList = new List<RepOutputType>
                            {
                                RepOutputType.Udskriv,
                                RepOutputType.Skærm,
                                RepOutputType.PDF
                            };
                            promptPrint.RemoveFromList = RemoveFromRepOutputTypeList;
                            promptPrint.tbNumberOfCopies.Value = rd.NumCopies;
                            var _DialogResult = promptPrint.ShowDialog();
                            // The dialog result sets the global print settings. OK takes the
                            // chosen index and copy count, Cancel sets both to -1, and any other
                            // result falls back to output 0 with one copy.
                            if (_DialogResult == DialogResult.OK)
                            {
                                GlobalVar.PrintOutputTo = promptPrint.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = Convert.ToInt32(promptPrint.tbNumberOfCopies.Value);
                            }
                            else if (_DialogResult == DialogResult.Cancel)
                            {
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }
                            promptPrint.Dispose();

                            // Only a value of -1 skips the report: either set on Cancel, or
                            // returned by SelectedIndex when nothing is selected.
                            if (GlobalVar.PrintOutputTo > -1)
                            {
                                _ = new Reports.ReportsWorkOrder(rd).Print_ArOrdre_varegrupper_liste(rd, 1, "dk", 2, startDate, endDate);
                            }
                        }

                        break;
                    }
                case "list_to_excel":

                    // The wait form is kept in the _runWaitForm field for the length of the export
                    // and disposed at the end of this case.
                    _runWaitForm = new Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                    string path_Header = "";
                    // excel fills path_Header by reference. Only on success is the user offered to
                    // open the file, and Process.Start is called with that path.
                    if (Grid_export.excel(grid_list, ref path_Header))
                    {
                        _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                        if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                        {
                            _ = Process.Start(path_Header);
                        }
                    }
                    else
                    {
                        // On failure the loader shows a cancelled text instead of the done text.
                        _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);
                    }

                    // The wait form is closed and disposed whether the export succeeded or not.
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();

                    break;
                case "lines_to_excel":

                    // Export of lines goes from here
                    if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1)
                    {
                        _runWaitForm = new Loader.WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                        string path_Line = "";
                        if (Grid_export.excel(grid_lines, ref path_Line))
                        {
                            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                            if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                            {
                                _ = Process.Start(path_Line);
                            }
                        }
                        else
                        {
                            // A failure here shows an error text, where the header export shows a
                            // cancelled one.
                            _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
                        }

                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();
                    }
                    break;
                default:
                    break;
            }
        }

    } // End of Class
} // End of namespace
