/*
 * Runs the purchase order form's side menu actions, its tab switching and its line deletion. The
 * menu key picks OIO import, Bilagscan voucher imports, Excel export of either grid, or a line
 * export dialog. The import and export branches share the form's _runWaitForm field, and each
 * branch creates, shows and disposes its own wait form. Each import reloads through GetData,
 * passing the single selected order's list index or -1. Deleting a line removes it from
 * PurchLine_TMP and clears linked stock and batch/serial data, then reselects a neighbouring row
 * and recomputes the footer totals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using static Landaro.Functions.Tools;
using Landaro.Parameters;
using Landaro.Properties;
using Landaro.ThirdParty;
using Landaro.ThirdParty.Bilagscan;
using Landaro.Utilities;
using GlobalCacheAll;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using FormHelper = ToolLib.FormHelper;
using MessageBoxLandaro = Landaro.Utilities.MessageBoxLandaro;

namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {
        #region ########## Menu struktur ##########

        /// <summary>
        /// Dispatches on the clicked item's key. Keys not listed in the switch do nothing beyond
        /// collapsing the splitter.
        /// </summary>
        private void local_menu_ItemClick(object sender, ItemEventArgs e)
        {
            // Collapses the menu panel first, so it closes for every key, including ones with no
            // action.
            local_menu_splitter.Collapsed = true;
            switch (e.Item.Key)
            {
                // This key only collapses the menu; it has no action of its own.
                case "oio_order":
                    break;
                case "oio_import":
                    // The connection is named after the form, and its da adapter is used to read
                    // the import settings. The connection is disposed when the using block ends,
                    // after the grids have been reloaded.
                    using (var db = new db_conn(Name))
                    {
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        try
                        {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName,
                            @"Version: " + Application.ProductVersion + @" ... " + MyAssemblyInfo.Copyright);
                        _runWaitForm.settext1(@"OIO køb import");
                        // One get_files call is made per settings row, and each call is handed the
                        // same wait form.
                        var ds = db_OIOUBL_func.select_all_oio_import_settings(db.da);
                        foreach (DataRow row in ds.Rows)
                        {
                            var val = 0;
                            // TryParse leaves val at 0 when the id text is not a number, so "7"
                            // passes 7 and an empty cell passes 0.
                            int.TryParse(row["id"].ToString(), out val);
                            oio_files.get_files(val,_runWaitForm);
                        }
                        // The reload keeps the user's place only when exactly one order row is
                        // both active and selected. In every other case it passes -1.
                        if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
                        {
                            GetData(gridBilag.ActiveRow.ListIndex);
                        }
                        else
                        {
                            GetData(-1);
                        }
                        }
                        finally
                        {
                        // The wait form is closed and disposed also when get_files or GetData
                        // throws.
                        _runWaitForm.CloseWaitForm();
                        _runWaitForm.Dispose();
                        }
                    }
                    break;
                case "bilagscan_get_all":
                    // This branch is the same as bilagscan_get_successful except that it passes
                    // object_is_read false instead of true.
                    var list = BilagScan_APIs.get_all_organization_vouchers(company_settings.doc_scan_organization, object_is_read: false);
                    // An empty voucher list shows an information message and skips the reload.
                    if (list.Count != 0)
                    {
                        // Pressing Cancel in any check dialog sets stop, which ends the loop once
                        // that dialog and its wait form are disposed. Vouchers after that one are
                        // not shown.
                        var stop = false;
                        foreach (var vou in list)
                        {
                            // Ids that do not parse to a positive number are skipped with no
                            // dialog, so "abc" gives 0 and is passed over.
                            var cnt = 0; int.TryParse(vou.id, out cnt);
                            if (cnt > 0)
                            {
                                // Each voucher gets a fresh wait form that stays visible behind
                                // the modal check dialog. The previous form was already disposed
                                // before the field is overwritten.
                                _runWaitForm = new SplashScreen.CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName,
                                    @"Version: " + Application.ProductVersion + @" ... " + MyAssemblyInfo.Copyright);
                                _runWaitForm.settext1(@"Bilagscan import");
                                var chk = new Bilagscan_import_check(cnt)
                                {
                                    Text = @"Dokument scanning",
                                    StartPosition = FormStartPosition.CenterParent
                                };
                                // ShowDialog blocks until the check form for voucher cnt closes.
                                var done = chk.ShowDialog();
                                if (done == DialogResult.Cancel) stop = true;

                                chk.Dispose();
                                _runWaitForm.CloseWaitForm();
                                _runWaitForm.Dispose();
                            }
                            if (stop) break;
                        }
                        
                        // The reload runs once after the loop, including when Cancel stopped it
                        // early.
                        if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1) GetData(gridBilag.ActiveRow.ListIndex);
                        else GetData(-1);
                    }
                    else MessageBoxLandaro.Show(@"Bilagscan", @"Der ligger ikke nogen faktura og venter", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "bilagscan_get_successful":
                    // Same flow as bilagscan_get_all, but the vouchers are fetched with
                    // object_is_read true.
                    var list2 = BilagScan_APIs.get_all_organization_vouchers(company_settings.doc_scan_organization, object_is_read: true);
                    if (list2.Count != 0)
                    {
                        var stop = false;
                        foreach (var vou in list2)
                        {
                            var cnt = 0; int.TryParse(vou.id, out cnt);
                            if (cnt > 0)
                            {
                                _runWaitForm = new SplashScreen.CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName,
                                    @"Version: " + Application.ProductVersion + @" ... " + MyAssemblyInfo.Copyright);
                                _runWaitForm.settext1(@"Bilagscan import");
                                var chk = new Bilagscan_import_check(cnt)
                                {
                                    Text = @"Dokument scanning",
                                    StartPosition = FormStartPosition.CenterParent
                                };
                                var done = chk.ShowDialog();
                                if (done == DialogResult.Cancel) stop = true;

                                chk.Dispose();
                                _runWaitForm.CloseWaitForm();
                                _runWaitForm.Dispose();
                            }
                            if (stop) break;
                        }
                        
                        if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1) GetData(gridBilag.ActiveRow.ListIndex);
                        else GetData(-1);
                    }
                    else MessageBoxLandaro.Show(@"Bilagscan", @"Der ligger ikke nogen faktura og venter", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "bilagscan_get_specific":
                    // Asks for a single voucher id in a one-textbox prompt.
                    var promt = new Prompt_single_tbx();
                    var res = promt.ShowDialog();
                    // Any result other than OK ends the branch without fetching anything or
                    // reloading.
                    if (res == DialogResult.OK)
                    {
                        var txt = promt.TbxData.Text;
                        // Text that is not a number leaves cnt at 0, and that 0 is what is passed
                        // to get_voucher_on_id.
                        int.TryParse(Convert.ToString(txt), out var cnt);
                        var list3 = BilagScan_APIs.get_voucher_on_id(cnt);
                        if (list3.Count != 0)
                        {
                            var stop = false;
                            // Each returned item opens a check dialog for the typed id cnt. Unlike
                            // the other two Bilagscan branches, this one shows no wait form.
                            foreach (var vou in list3)
                            {
                                var chk = new Bilagscan_import_check(cnt)
                                {
                                    Text = @"Dokument scanning",
                                    StartPosition = FormStartPosition.CenterParent
                                };
                                var done = chk.ShowDialog();
                                if (done == DialogResult.Cancel) stop = true;

                                chk.Dispose();
                                if (stop) break;
                            }
                            if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1) GetData(gridBilag.ActiveRow.ListIndex);
                            else GetData(-1);
                        }
                        else MessageBoxLandaro.Show(@"Bilagscan", @"Der ligger ikke nogen faktura og venter", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "list_to_excel":
                    // Exports the order grid gridBilag, with the wait form shown around the
                    // export.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, @"Version: " + Application.ProductVersion + @" ... " + MyAssemblyInfo.Copyright);
                    _runWaitForm.settext1(@"Eksporter til Excel");
                    var list_file = @"";
                    // Grid_export.excel writes the chosen file path into list_file through ref. If
                    // the user answers Yes, Process.Start opens that path with its associated
                    // program.
                    var to_excel = Grid_export.excel(gridBilag, ref list_file);
                    // On failure the wait form shows the error text, called with 500 as a second
                    // argument, before it closes.
                    if (to_excel)
                    {
                        _runWaitForm.settext1(@"Eksporter til Excel.. Udført");
                        if (MessageBoxLandaro.Show(@"Åbne fil i Excel", @"Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo) == DialogResult.Yes) System.Diagnostics.Process.Start(list_file);
                    }
                    else _runWaitForm.settext1(@"Eksport [ 'Fejl' ]", 500);
                    // The wait form is closed only after the Yes/No box is answered, so it stays
                    // up while the user decides.
                    _runWaitForm.CloseWaitForm();
                    _runWaitForm.Dispose();
                    break;
                    case "lines_to_excel":
                        // Exports gridLines only while an order row is active. With no active
                        // order row this key does nothing and shows no message.
                        if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index != -1)
                        {
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, @"Version: " + Application.ProductVersion + @" ... " + MyAssemblyInfo.Copyright);
                            _runWaitForm.settext1(@"Eksporter til Excel");
                            var list_file_lines = @"";
                            var to_excel_lines = Grid_export.excel(gridLines, ref list_file_lines);
                            if (to_excel_lines)
                            {
                                _runWaitForm.settext1(@"Eksporter til Excel.. Udført");
                                if (MessageBoxLandaro.Show(@"Åbne fil i Excel", @"Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo) == DialogResult.Yes) System.Diagnostics.Process.Start(list_file_lines);
                            }
                            else _runWaitForm.settext1(@"Eksport [ 'Fejl' ]", 500);
                            _runWaitForm.CloseWaitForm();
                            _runWaitForm.Dispose();
                        }
                        break;
                        // String cases are case-sensitive, so only the exact key "Lines_to_file"
                        // with a capital L reaches this branch.
                        case "Lines_to_file":
                            // Without an active order row, the user is told that no purchase order
                            // is selected.
                            if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index != -1)
                            {
                                var purch_order_id = 0;
                                // The order id is read from the active row's "id" cell. Text that
                                // is not a number gives 0, which is what Export_purchase_order
                                // then receives.
                                int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out purch_order_id);
                                var export = new Export_purchase_order(purch_order_id);
                                var done = export.ShowDialog();
                                if (done == DialogResult.OK)
                                {
                                }
                            }
                            else MessageBoxLandaro.Show(@"Eksport linjer", @"Der er ikke valgt nogen købsordre", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            break;
            }
        }

        # endregion ########## Menu struktur ##########

        #region ########## Import fra excel og fra faktura ##########

        /// <summary>
        /// Moves keyboard focus to the grid on the newly active tab and toggles the search tool to
        /// match.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Tab 0 holds the order grid gridBilag and tab 1 holds the line grid gridLines.
            if (mcTab.ActiveTab.Index == 0)
            {
                gridBilag.Focus();
            }
            else if (mcTab.ActiveTab.Index == 1)
            {
                gridLines.Focus(); 
                // When lines exist, the last row is activated and its LeveringsDato cell becomes
                // the active cell. With no lines, the grid only receives focus.
                if (gridLines.Rows.Count > 0)
                {
                    // Set last line as active non edit
                    gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                    // DisplayLayout.ActiveRow here is the last row, which was activated on the
                    // line above.
                    gridLines.ActiveCell = gridLines.DisplayLayout.ActiveRow.Cells["LeveringsDato"];
                }
            }

            // Search is enabled and bound to F5 only when the first tab is selected. A null
            // SelectedTab counts as any other tab. Setting the shortcut to None also stops F5 from
            // triggering search on the lines tab.
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.F5;
            }
            else
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
            }
        }

        #endregion ########## Import fra excel og fra faktura ##########

        #region ########## Keyboard ##########

        /// <summary>
        /// With a line active and the edit template hidden, the method asks for confirmation and
        /// deletes the line. With the template shown, Delete cancels the edit instead. Otherwise
        /// nothing happens.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            // Starts true so ordinary lines go straight to deletion. Only the kit sub-line removal
            // for Varetype 4 or 5 can set it to false.
            var check_status = true;
            if (gridLines.ActiveRow != null && !rowEditTemplateLine.IsShown)
            {
                    var my_reslt_del = MessageBox.Show(@"Er du sikker?" + "\n" + @"Slet linje : [ " + gridLines.ActiveRow.Cells[@"Betegnelse"].Value + @" ]", @"www.order-desk.example", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    // Only Yes proceeds; both No and Cancel leave the line untouched.
                    if (my_reslt_del == DialogResult.Yes)
                    {
                        try
                        {
                            // The binding source's current row is taken as the line to delete. Its
                            // position in PurchLine_TMP is what DoDelete receives.
                            var headRow = ((DataRowView)_bsLines.Current).Row;
                            var idx = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(headRow);
                            int list_id = gridLines.ActiveRow.ListIndex;
                            // The id, identification id and item number are read before the row is
                            // deleted, because they are still needed for the stock and batch
                            // cleanup afterwards.
                            var the_id = 0; int.TryParse(gridLines.ActiveRow.Cells["Id"].Value.ToString(), out the_id);
                            long identification_id = 0; long.TryParse(gridLines.ActiveRow.Cells["identification_id"].Value.ToString(), out identification_id);
                            var v_nr = "";
                            v_nr = gridLines.ActiveRow.Cells["VareNr"].Value.ToString();
                            // Lines of Varetype 4 or 5 first have their sub-lines removed through
                            // SletSamleVareLinjerPurch_TMP. A false result skips the deletion and
                            // shows the "could not be deleted" message instead.
                            if ((Int16)headRow["Varetype"] == 4 || (Int16)headRow["Varetype"] == 5)
                            {
                                var int_id = 0;
                                Int32.TryParse(headRow["id"].ToString(), out int_id);
                                check_status = DBPurchFunc.SletSamleVareLinjerPurch_TMP(int_id, (string)headRow["VareNr"]);
                            }

                            if (check_status)
                            {
                                gridLines.Refresh();
                                // The table row is removed by index using the "id" key column. The
                                // remaining steps run only when the returned count is exactly 1;
                                // any other count ends the method silently.
                                var cnt = DbFunctionsAll.DoDelete(_dsLines.Tables["PurchLine_TMP"], idx, "id");
                                if (cnt == 1)
                                {
                                    // An identification_id of 0, or one that fails to parse, means
                                    // there are no inventory transactions or batch/serial rows to
                                    // remove.
                                    if (identification_id > 0)
                                    {
                                        using (var db = new db_conn(Name))
                                        {
                                            _dt_inven_transact = new DataTable();
                                            // The returned table is used for nothing except being
                                            // cleared and disposed.
                                            _dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, db.da);
                                            _dt_inven_transact.Clear();
                                            _dt_inven_transact.Dispose();
                                            // The stock sum for item v_nr is recomputed only after
                                            // its transactions have been deleted, so this call
                                            // must stay after the delete.
                                            module_functions.update_invensum_from_inven_transactions_one_product(v_nr, db.da, false);
                                            // Batch and serial rows keyed by the line id are
                                            // deleted only when the batch/serial license module is
                                            // on.
                                            if (LicenseUtils.ModBatchSerie)
                                            {
                                                var _dt_bs_tmp = new DataTable();
                                                _dt_bs_tmp = db_batch_serie_func.delete_PurchLine_batch_TMP_id(the_id, db.da);
                                                _dt_bs_tmp.Clear();
                                                _dt_bs_tmp = db_batch_serie_func.delete_PurchLine_serie_TMP_id(the_id, db.da);
                                                _dt_bs_tmp.Clear();
                                                _dt_bs_tmp.Dispose();
                                            }
                                        }
                                    }

                                    // Delete(false) removes the grid row without the grid's own
                                    // confirmation prompt. DataSet.AcceptChanges then drops rows
                                    // marked Deleted, so the removed line does not stay in the
                                    // dataset as a pending change.
                                    gridLines.ActiveRow.Delete(false);
                                    _dsLines.AcceptChanges();

                                    if (gridLines.Rows.Count > 0)
                                    {
                                        try
                                        {
                                            if (gridLines.Rows.Count > 0)
                                            {
                                                // Selects the row just above the deleted one.
                                                // Deleting at list index 3 activates row 2, and
                                                // deleting at index 0 activates the new first row.
                                                if (list_id > 0)
                                                {
                                                    gridLines.Rows[list_id - 1].Activate();
                                                    gridLines.Rows[list_id - 1].Selected = true;
                                                }
                                                else
                                                {
                                                    gridLines.Rows[0].Activate();
                                                    gridLines.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure while reselecting is only logged, tagged
                                            // #ActivateRow. The timestamp has "/" and " " replaced
                                            // with "_" and ":" removed.
                                            Log_files.Error_log_email(@"TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", @""), @"BuyOrderNew.cs DeleteKey_Pressed (#ActivateRow)", ex);
                                        }
                                    }

                                    // Opdaterer tabellen til at summere på linjebasis
                                    var headRow_id = ((DataRowView)_bsHoved.Current).Row;
                                    // The order header's position is taken from the header binding
                                    // source's current row, and its id and BilagsNr are then read
                                    // from PurchTable_TMP.
                                    var index_id = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(headRow_id);

                                    var the_table_id = 0;
                                    int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[index_id]["id"].ToString(), out the_table_id);

                                    var voucher_nr = 0;
                                    int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[index_id]["BilagsNr"].ToString(), out voucher_nr);

                                    // The constructor arguments lo, mid, hi, sign and scale 2 make
                                    // each total start as 0.00.
                                    decimal check_sum = new decimal(0, 0, 0, false, 2),
                                        check_moms_hundrede = new decimal(0, 0, 0, false, 2),
                                        check_total_momspligtigt = new decimal(0, 0, 0, false, 2),
                                        check_total_ex_moms = new decimal(0, 0, 0, false, 2),
                                        check_total_total = new decimal(0, 0, 0, false, 2);

                                    var export_discount_pct = 0m;
                                    // Uses the footer discount percent; text that is not a number
                                    // gives 0.
                                    decimal.TryParse(tbBundRabatPct.Text, out export_discount_pct);
                                    // CalcTotals fills the five totals by ref from the header row
                                    // and its lines, using the discount percent.
                                    purchase_tools.CalcTotals(_dsBilag.Tables["PurchTable_TMP"], _dsLines.Tables["PurchLine_TMP"], index_id, the_table_id, voucher_nr, false,
                                        ref check_sum, ref check_total_momspligtigt, ref check_moms_hundrede, ref check_total_ex_moms,
                                        ref check_total_total, export_discount_pct);
                                    // ToString("#,##0.00") already builds the text, and
                                    // string.Format ignores the F2 specifier for a string
                                    // argument. For example, 1234.5 shows as "1,234.50", with the
                                    // separators depending on the current culture.
                                    tbSubtotal.Text = string.Format(@"{0:F2}", check_sum.ToString(@"#,##0.00"));
                                    tbRabatblb.Text = string.Format(@"{0:F2}", check_total_ex_moms.ToString(@"#,##0.00"));
                                    tbTotal.Text = string.Format(@"{0:F2}", check_total_total.ToString(@"#,##0.00"));
                                    tbMomspligtigt.Text = string.Format(@"{0:F2}", check_total_momspligtigt.ToString(@"#,##0.00"));
                                    tbMoms.Text = string.Format(@"{0:F2}", check_moms_hundrede.ToString(@"#,##0.00"));
                                }
                            }
                            else
                            {
                                MessageBox.Show(@"Linje med bilag: [ " + gridLines.ActiveRow.Cells[@"Betegnelse"].Value + @" ] kunne ikke slettes!" + "\n" + @"Prøv igen!", @"www.order-desk.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any other failure in the delete path is logged with the tag #Delete
                            // and swallowed, so the user sees no message.
                            Log_files.Error_log_email(@"TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", @""), @"BuyOrderNew.cs DeleteKey_Pressed (#Delete)", ex);
                        }
                    }
            }
            else if (rowEditTemplateLine.IsShown)
            {
                // Clicking the cancel button programmatically closes the open line edit template.
                buCancel.PerformClick();
            }
        }
        #endregion ########## Keyboard ##########
    }
}
