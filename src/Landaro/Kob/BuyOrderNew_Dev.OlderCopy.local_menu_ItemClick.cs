/*
 * Handles three user actions on the purchase order form: the side menu, switching tabs, and the
 * Delete key. The menu handler imports purchase documents and scanned vouchers, exports grids to
 * Excel or a file, and then calls GetData to reload the header grid. Long jobs show a progress
 * window kept in the shared field _runWaitForm, which is created, shown, closed and disposed
 * inside each case. Deleting a line removes its stored row first and then its inventory
 * transactions, stock totals and batch/serial temp rows. It then removes the grid row and
 * recalculates the order totals shown in the text boxes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using System.Data;
using System.Data.OleDb;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using ToolLib;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Parameters;

using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.ThirdParty;
using Landaro.ThirdParty.Bilagscan;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// Runs the action whose key matches the clicked menu item. Unknown keys and "oio_order" do
        /// nothing.
        /// </summary>
        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // Collapses the menu panel before any dialog or long job starts, so it does not stay
            // open over them.
            local_menu_splitter.Collapsed = true;
            // One connection covers the whole switch and is disposed when the handler returns;
            // only the OIO import case uses its data adapter.
            using (db_conn conn = new db_conn(this.Name))
            {
                switch (e.Item.Key)
                {
                    case "oio_order":
                        break;

                    case "oio_import":
                        // The wait form is stored in the field and passed to get_files, so the
                        // import can update the progress text on the same window.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("OIO køb import", 5);

                        // Each row of the import settings table drives one get_files call, so N
                        // settings rows give N import runs in row order.
                        System.Data.DataTable dt_import_settings = Landaro.DAL.db_OIOUBL_func.select_all_oio_import_settings(conn.da);
                        foreach (System.Data.DataRow dr in dt_import_settings.Rows)
                        {
                            int _id = 0;
                            // If the id does not parse, _id stays 0 and get_files is still called
                            // with 0.
                            int.TryParse(dr["id"].ToString(), out _id);
                            oio_files.get_files(_id, _runWaitForm);
                        }

                        // The reload keeps the current header row only when a row is active and
                        // exactly one row is selected; otherwise GetData(-1) is used.
                        if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
                        {
                            GetData(gridBilag.ActiveRow.ListIndex);
                        }
                        else
                        {
                            GetData(-1);
                        }

                        // The wait form is closed before it is disposed; the next case that needs
                        // one creates a new instance.
                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();
                        break;

                    case "bilagscan_get_all":
                        // Fetches the organization's vouchers; this call differs from the
                        // "bilagscan_get_successful" case only in its third argument.
                        List<get_vouchers_list> get_vouchers = BilagScan_APIs.get_all_organization_vouchers(company_settings.doc_scan_organization, false, false);
                        // An empty list shows an information box and skips the reload.
                        if (get_vouchers.Count != 0)
                        {
                            bool break_out = false;
                            foreach (get_vouchers_list gl in get_vouchers)
                            {
                                int id = 0;
                                // Ids that fail to parse or are not positive are skipped without
                                // opening a dialog.
                                int.TryParse(gl.id, out id);
                                if (id > 0)
                                {
                                    // Each voucher gets its own wait form, shown behind the modal
                                    // check dialog and disposed after it.
                                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                                    _runWaitForm.settext1("Bilagscan import", 5);

                                    Bilagscan_import_check d1 = new Bilagscan_import_check(id);
                                    d1.Text = "Dokument scanning";
                                    d1.StartPosition = FormStartPosition.CenterParent;
                                    DialogResult res = d1.ShowDialog();

                                    // Cancel in the check dialog stops the loop after the current
                                    // voucher; any other result moves on to the next one.
                                    if (res == DialogResult.Cancel) break_out = true;
                                    d1.Dispose();

                                    _runWaitForm.CloseWaitForm(100);
                                    _runWaitForm.Dispose();
                                }
                                // The flag is tested after every item, including skipped ones, but
                                // it is only set inside the dialog block.
                                if (break_out) break;
                            }

                            // The grid is reloaded once after the loop, also when the user
                            // cancelled part way through.
                            if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1) GetData(gridBilag.ActiveRow.ListIndex);
                            else GetData(-1);
                        }
                        else MessageBoxLandaro.Show("Bilagscan", "Der ligger ikke nogen faktura og venter", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case "bilagscan_get_successful":
                        // Same flow as "bilagscan_get_all", with true as the third argument to the
                        // voucher query.
                        List <get_vouchers_list> get_vouchers_done = BilagScan_APIs.get_all_organization_vouchers(company_settings.doc_scan_organization, false, true);
                        if (get_vouchers_done.Count != 0)
                        {
                            bool break_out = false;
                            foreach (get_vouchers_list gl in get_vouchers_done)
                            {
                                int id = 0;
                                int.TryParse(gl.id, out id);
                                if (id > 0)
                                {
                                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                                    _runWaitForm.settext1("Bilagscan import", 5);

                                    Bilagscan_import_check d1 = new Bilagscan_import_check(id);
                                    d1.Text = "Dokument scanning";
                                    d1.StartPosition = FormStartPosition.CenterParent;
                                    DialogResult res = d1.ShowDialog();

                                    if (res == DialogResult.Cancel) break_out = true;
                                    d1.Dispose();

                                    _runWaitForm.CloseWaitForm(100);
                                    _runWaitForm.Dispose();
                                }
                                if (break_out) break;
                            }

                            if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1) GetData(gridBilag.ActiveRow.ListIndex);
                            else GetData(-1);
                        }
                        else MessageBoxLandaro.Show("Bilagscan", "Der ligger ikke nogen faktura og venter", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case "bilagscan_get_specific":
                        // Asks the user for a voucher id in a single text box dialog.
                        Prompt_single_tbx prompt = new Prompt_single_tbx();
                        DialogResult result = prompt.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            string prompt_res = prompt.TbxData.Text;
                            int id = 0;
                            // Non-numeric input leaves id at 0, and 0 is still sent to
                            // get_voucher_on_id.
                            int.TryParse(System.Convert.ToString(prompt_res), out id);

                            List<get_vouchers_list> get_voucher = BilagScan_APIs.get_voucher_on_id(id);
                            if (get_voucher.Count != 0)
                            {
                                bool break_out = false;
                                // Each returned entry opens a check dialog built from the typed
                                // id; no wait form is shown in this case.
                                foreach (get_vouchers_list gl in get_voucher)
                                {
                                    Bilagscan_import_check d1 = new Bilagscan_import_check(id);
                                    d1.Text = "Dokument scanning";
                                    d1.StartPosition = FormStartPosition.CenterParent;
                                    DialogResult res = d1.ShowDialog();

                                    if (res == DialogResult.Cancel) break_out = true;
                                    d1.Dispose();

                                    if (break_out) break;
                                }

                                if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1) GetData(gridBilag.ActiveRow.ListIndex);
                                else GetData(-1);
                            }
                            else MessageBoxLandaro.Show("Bilagscan", "Der ligger ikke nogen faktura og venter", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // The prompt is disposed whatever the user answered.
                        prompt.Dispose();
                        break;

                    case "list_to_excel":
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Eksporter til Excel", 5);
                        // Grid_export.excel writes the header grid to a file and returns its path
                        // through tmp; Process.Start opens that path with the program Windows
                        // associates with it.
                        string tmp = "";
                        if (Grid_export.excel(gridBilag, ref tmp))
                        {
                            // On success the wait form shows a done text before the user is asked
                            // whether to open the file.
                            _runWaitForm.settext1("Eksporter til Excel.. Udført");
                            if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) ==
                                DialogResult.Yes)
                                System.Diagnostics.Process.Start(tmp);
                        }
                        else _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);

                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();

                        break;

                    case "lines_to_excel":
                        // Line export runs only when a header row is active; when none is, the
                        // case ends silently, unlike "Lines_to_file".
                        if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index != -1)
                        {
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Eksporter til Excel", 5);
                            string tmp_lines = "";
                            // Exports the lines grid rather than the header grid, using the same
                            // path hand-off as the list export.
                            if (Grid_export.excel(gridLines, ref tmp_lines))
                            {
                                _runWaitForm.settext1("Eksporter til Excel.. Udført");
                                if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) ==
                                    DialogResult.Yes)
                                    System.Diagnostics.Process.Start(tmp_lines);
                            }
                            else _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);

                            _runWaitForm.CloseWaitForm(100);
                            _runWaitForm.Dispose();
                        }
                        break;

                    case "Lines_to_file":
                        if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index != -1)
                        {
                            int id = 0;
                            // Takes the purchase order id from the active header row's "id" cell;
                            // a value that does not parse gives 0.
                            int.TryParse(((gridBilag.ActiveRow.Cells["id"].Value)).ToString(), out id);

                            Export_purchase_order d2 = new Export_purchase_order(id);
                            DialogResult res = d2.ShowDialog();
                            // An OK result has no follow-up here; the export dialog is disposed
                            // either way.
                            if (res == DialogResult.OK)
                            {
                            }
                            d2.Dispose();
                        }
                        else MessageBoxLandaro.Show("Eksport linjer", "Der er ikke valgt nogen købsordre", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Moves focus to the grid on the chosen tab: index 0 is the header grid, index 1 the lines
        /// grid. It also enables the search tool only on the header tab.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (mcTab.ActiveTab.Index == 0)
            {
                gridBilag.Focus();
            }
            else if (mcTab.ActiveTab.Index == 1)
            {
                gridLines.Focus();

                // The check is needed because with no rows, Rows[Count - 1] would ask for index
                // -1.
                if (gridLines.Rows.Count > 0)
                {
                    // Activating the last line makes it the layout's active row, which the next
                    // line then reads to pick the "LeveringsDato" cell.
                    gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                    gridLines.ActiveCell = gridLines.DisplayLayout.ActiveRow.Cells["LeveringsDato"];
                }
            }

            // Search and its F5 shortcut are enabled only on the header tab; elsewhere the
            // shortcut is set to None so F5 cannot start a search.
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

        /// <summary>
        /// Deletes the active order line after a confirmation, or cancels an open line edit
        /// template. Nothing happens in archive mode.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            if (!is_archive)
            {
                bool _can_delete = true;

                // Deleting needs an active line and a closed edit template; when the template is
                // shown, Delete acts as its Cancel button instead.
                if (gridLines.ActiveRow != null && !rowEditTemplateLine.IsShown)
                {
                    DialogResult result;
                    result = MessageBox.Show("Er du sikker?" + "\n" +
                                             "Slet linje : " + "[ " + gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString() + " ]",
                                             "www.landaro.example",
                                             MessageBoxButtons.YesNoCancel,
                                             MessageBoxIcon.Question);

                    // Only Yes deletes; No and Cancel leave everything unchanged.
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            // Maps the binding source's current row to its index in the lines
                            // table for DoDelete. The grid index is saved now so a neighbour row
                            // can be picked after the delete.
                            DataRow x = ((DataRowView)_bsLines.Current).Row;
                            int index_1 = _dsLines.Tables[this.Tbl_lines].Rows.IndexOf(x);
                            int GridCurrentIndex = gridLines.ActiveRow.ListIndex;

                            // Find ID på linjen i Purchase til brug ved sletning af batch/serie
                            int _Batch_id = 0;
                            // Line id, identification id and item number are read before the
                            // delete, because the grid row is gone afterwards.
                            int.TryParse(gridLines.ActiveRow.Cells["Id"].Value.ToString(), out _Batch_id);    // ID på linjen i Purchase               
                            long _identification_id = 0;
                            long.TryParse(gridLines.ActiveRow.Cells["identification_id"].Value.ToString(), out _identification_id);    // identification_id fra Purchase
                            string Prod_VareNr = "";
                            Prod_VareNr = gridLines.ActiveRow.Cells["VareNr"].Value.ToString();

                            // Slet samlevare linjerne
                            if ((short)x["Varetype"] == 4 || (short)x["Varetype"] == 5)
                            {
                                int i_id = 0;
                                int.TryParse(x["id"].ToString(), out i_id);
                                // For item types 4 and 5, the dependent sub-lines are removed
                                // first; a false result blocks the line delete and shows the error
                                // box further down.
                                _can_delete = DBPurchFunc.SletSamleVareLinjerPurch_TMP(i_id, (string)x["VareNr"]);
                            }

                            if (_can_delete)
                                {
                                    gridLines.Refresh();
                                    // Only a result of 1 goes on to the cleanup and grid update;
                                    // any other value ends without a message.
                                    int re = DbFunctionsAll.DoDelete(this._dsLines.Tables[this.Tbl_lines], index_1, "id");
                                    if (re == 1)
                                    {
                                        // Inventory cleanup runs only for lines with a positive
                                        // identification id, using a new connection that is
                                        // disposed afterwards.
                                        if (_identification_id > 0)
                                        {
                                            using (db_conn conn = new db_conn(this.Name))
                                            {
                                                // Slet inventory_transactions            
                                                _dt_inven_transact = new System.Data.DataTable();
                                                // The table returned by the delete replaces the one
                                                // created just above; it is cleared and disposed
                                                // right away because only the side effect is needed.
                                                _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, conn.da);
                                                _dt_inven_transact.Clear();
                                                _dt_inven_transact.Dispose();

                                                //Opdatere invensum
                                                Landaro.Functions.module_functions.update_invensum_from_inven_transactions_one_product(Prod_VareNr, conn.da, false);

                                                // Slettes fra batch/serie temp tabellerne
                                                if (LicenseUtils.ModBatchSerie)
                                                {
                                                    // Batch rows and then serial rows are removed by the
                                                    // line's own Id, not by its identification id; one
                                                    // table variable is reused for both results.
                                                    System.Data.DataTable re_temp = new System.Data.DataTable();
                                                    re_temp = Landaro.DAL.db_batch_serie_func.delete_PurchLine_batch_TMP_id(_Batch_id, conn.da);
                                                    re_temp.Clear();

                                                    re_temp = Landaro.DAL.db_batch_serie_func.delete_PurchLine_serie_TMP_id(_Batch_id, conn.da);
                                                    re_temp.Clear();
                                                    re_temp.Dispose();
                                                }
                                            }
                                        }

                                        // Deletes the grid row without the grid's own prompt,
                                        // since the user has already confirmed. AcceptChanges
                                        // commits the removal so the dataset keeps no pending
                                        // delete.
                                        this.gridLines.ActiveRow.Delete(false);
                                        this._dsLines.AcceptChanges();

                                        if (this.gridLines.Rows.Count > 0)
                                        {
                                            try
                                            {
                                                if (this.gridLines.Rows.Count > 0)
                                                {
                                                    // Selects the row above the deleted one. Deleting
                                                    // row 3 activates row 2, and deleting row 0
                                                    // activates the new row 0.
                                                    if (GridCurrentIndex > 0)
                                                    {
                                                        this.gridLines.Rows[GridCurrentIndex - 1].Activate();
                                                        this.gridLines.Rows[GridCurrentIndex - 1].Selected = true;
                                                    }
                                                    else
                                                    {
                                                        this.gridLines.Rows[0].Activate();
                                                        this.gridLines.Rows[0].Selected = true;
                                                    }
                                                }
                                            }
                                            catch (Exception eh)
                                            {
                                                // A failure here is only logged, because the line
                                                // has already been deleted. The timestamp has "/",
                                                // spaces and ":" replaced so it can be used in a
                                                // file name.
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew_Dev.cs DeleteKey_Pressed (#ActivateRow)", eh, "");
                                            }
                                        }

                                        // Finds the current header row in the header table by its
                                        // position, so the totals can be recalculated for that
                                        // order.
                                        DataRow drv= ((DataRowView)this._bsHoved.Current).Row;
                                        int CurrentIndex = this._dsBilag.Tables[this.Tbl_header].Rows.IndexOf(drv);

                                        int id = 0;
                                        int.TryParse(this._dsBilag.Tables[this.Tbl_header].Rows[CurrentIndex]["id"].ToString(), out id);
                                        int bnr = 0;
                                        int.TryParse(this._dsBilag.Tables[this.Tbl_header].Rows[CurrentIndex]["BilagsNr"].ToString(), out bnr);
                                        decimal _Subtotal = 0;
                                        decimal _Momspligtigt = 0;
                                        decimal _Moms = 0;
                                        decimal _Rabat = 0;
                                        decimal _Ialt = 0;
                                        decimal _BundRabat = 0;
                                        // The bottom discount percent comes from its text box;
                                        // text that does not parse counts as 0.
                                        decimal.TryParse(tbBundRabatPct.Text, out _BundRabat);
                                        // CalcTotals fills the five totals through ref from the
                                        // header and lines tables, for the given row index, id and
                                        // voucher number.
                                        purchase_tools.CalcTotals(this._dsBilag.Tables[this.Tbl_header], this._dsLines.Tables[this.Tbl_lines], CurrentIndex, id, bnr, false,
                                            ref _Subtotal, ref _Momspligtigt, ref _Moms, ref _Rabat, ref _Ialt, _BundRabat);

                                        // ToString("#,##0.00") already returns a string, so the
                                        // outer F2 format passes it through unchanged; 1234.5
                                        // shows as "1,234.50" with the current culture's
                                        // separators.
                                        this.tbSubtotal.Text = String.Format("{0:F2}", (_Subtotal.ToString("#,##0.00")));
                                        this.tbRabatblb.Text = String.Format("{0:F2}", (_Rabat.ToString("#,##0.00")));
                                        this.tbTotal.Text = String.Format("{0:F2}", (_Ialt.ToString("#,##0.00")));
                                        this.tbMomspligtigt.Text = String.Format("{0:F2}", (_Momspligtigt.ToString("#,##0.00")));
                                        this.tbMoms.Text = String.Format("{0:F2}", (_Moms.ToString("#,##0.00")));
                                    }
                                }
                                else
                                {
                                    // Shown when deleting the dependent sub-lines returned false.
                                    System.Windows.Forms.MessageBox.Show("Linje med bilag: " + "[ " + gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString() + " ] kunne ikke slettes!" +
                                        "\n" + "Prøv igen!",
                                        "www.landaro.example",
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Error);
                                }
                        }
                        catch (Exception e)
                        {
                        // Any exception during the delete is logged only; the user gets no
                        // message.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew_Dev.cs DeleteKey_Pressed (#Delete)", e, "");
                        }
                    }
                }
                else if (rowEditTemplateLine.IsShown)
                {
                    // Pressing Delete while the line edit template is open acts like clicking its
                    // Cancel button.
                    buCancel.PerformClick();
                }
            }
        }
        
    }
}
