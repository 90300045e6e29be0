/*
 * Handles the purchase-order form's side-menu commands, tab switching and line deletion. A menu
 * click dispatches on the item key to one of several jobs: an OIO import across all import
 * settings, a voucher-by-voucher scan import, or an Excel export of the header or line grid. Each
 * job shows a small wait form, stored in the shared _runWaitForm field, and closes and disposes it
 * at the end. After an import, the header grid is reloaded through GetData, keeping the position
 * when exactly one row is selected. Deleting a line removes its dependent data, then the row
 * itself, then re-selects a neighbour and recomputes the document totals shown in the text boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;

using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.BusinessLogic.Models;
using Landaro.ThirdParty;
using Landaro.Parameters;
using Infragistics.Win.UltraWinGrid.ExcelExport;



namespace Landaro.Kob
{
    public partial class buy_order : System.Windows.Forms.Form
    {
        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // The menu panel is collapsed first, so it is out of the way before any dialog or wait
            // form opens.
            local_menu_splitter.Collapsed = true;

            // One connection is opened for whichever item was clicked, and it is disposed when the
            // switch ends; only the OIO import uses its data adapter here.
            using (db_conn db = new db_conn(Name))
            {
                switch (e.Item.Key)
                {
                    case "oio_order":

                        break;

                    case "oio_import":
                        // The wait form is created before the loop and handed to each get_files
                        // call, so all settings report progress into the same window.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... "  + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("OIO køb import", 5);

                        // Each row is one import setting; its "id" is parsed as the person id
                        // passed to get_files. If the parse fails, personid stays 0 and get_files
                        // is still called with 0.
                        DataTable dt1 = db_OIOUBL_func.select_all_oio_import_settings(db.da);
                        foreach (DataRow rr in dt1.Rows)
                        {
                            int personid = 0;
                            Int32.TryParse(rr["id"].ToString(), out personid);
                            oio_files.get_files(personid, _runWaitForm);
                        }                        

                        // The grid is reloaded after all imports. It passes the active row's
                        // ListIndex only when exactly one row is selected, otherwise -1.
                        if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1) GetData(gridBilag.ActiveRow.ListIndex);
                        else GetData(-1);

                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();

                        break;

                    case "bilagscan_get_all":
                        {                            
                            // Fetches the organization's vouchers from the scan service. This
                            // branch and the "successful" branch differ only in the third argument
                            // passed here.
                            List<ThirdParty.Bilagscan.get_vouchers_list> scan_list = ThirdParty.Bilagscan.BilagScan_APIs.get_all_organization_vouchers(Parameters.company_settings.doc_scan_organization, false, false);
                            if (scan_list.Count > 0)
                            {
                                // Set when the user cancels a dialog, so the remaining vouchers
                                // are not shown.
                                bool autostop_exit = false;
                                foreach (ThirdParty.Bilagscan.get_vouchers_list it in scan_list)
                                {
                                    int voucher_id = 0;
                                    // Vouchers whose id is not numeric or is not positive leave
                                    // voucher_id at or below 0 and are skipped without a dialog.
                                    Int32.TryParse(it.id, out voucher_id);

                                    if (voucher_id > 0)
                                    {
                                        // A fresh wait form is created for each voucher and closed
                                        // after its dialog, so no wait form stays open between
                                        // vouchers.
                                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                                        _runWaitForm.Show();
                                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                                        _runWaitForm.settext1("Bilagscan import", 5);

                                        Bilagscan_import_check bic = new Bilagscan_import_check(voucher_id);
                                        bic.Text = "Dokument scanning";
                                        bic.StartPosition = FormStartPosition.CenterParent;
                                        // The check dialog is modal, so vouchers are handled
                                        // strictly one at a time. Cancel ends the whole run after
                                        // the current voucher; any other result moves on to the
                                        // next one.
                                        DialogResult dr = bic.ShowDialog();
                                        if (dr == DialogResult.Cancel) autostop_exit = true;
                                        bic.Dispose();
                                        _runWaitForm.CloseWaitForm(100);
                                        _runWaitForm.Dispose();
                                    }

                                    // Checked after every voucher, skipped ones included, so the
                                    // loop stops right after the cancelled dialog.
                                    if (autostop_exit) break;                                    
                                }

                                // The header grid is reloaded only when the list was not empty,
                                // even if every voucher was skipped or the run was cancelled
                                // early.
                                if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1) GetData(gridBilag.ActiveRow.ListIndex);
                                else GetData(-1);
                            }
                            else
                            {
                                // An empty list only shows an information message ("no invoice is
                                // waiting") and leaves the grids as they are.
                                MessageBoxLandaro.Show("Bilagscan", "Der ligger ikke nogen faktura og venter", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                        break;

                        case "bilagscan_get_successful":

                        {
                            // Same flow as the branch above, with true as the third argument; the
                            // per-voucher handling, cancel rule and reload are identical.
                            List<ThirdParty.Bilagscan.get_vouchers_list> scan_list = ThirdParty.Bilagscan.BilagScan_APIs.get_all_organization_vouchers(Parameters.company_settings.doc_scan_organization, false, true);
                            if (scan_list.Count > 0)
                            {
                                bool autostop_exit = false;
                                foreach (ThirdParty.Bilagscan.get_vouchers_list it in scan_list)
                                {
                                    int voucher_id = 0;
                                    Int32.TryParse(it.id, out voucher_id);

                                    if (voucher_id > 0)
                                    {
                                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                                        _runWaitForm.Show();
                                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                                        _runWaitForm.settext1("Bilagscan import", 5);

                                        Bilagscan_import_check bic = new Bilagscan_import_check(voucher_id);
                                        bic.Text = "Dokument scanning";
                                        bic.StartPosition = FormStartPosition.CenterParent;
                                        DialogResult dr = bic.ShowDialog();
                                        if (dr == DialogResult.Cancel) autostop_exit = true;
                                        bic.Dispose();
                                        _runWaitForm.CloseWaitForm(100);
                                        _runWaitForm.Dispose();
                                    }

                                    if (autostop_exit) break;
                                }

                                if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1) GetData(gridBilag.ActiveRow.ListIndex);
                                else GetData(-1);
                            }
                            else
                            {
                                MessageBoxLandaro.Show("Bilagscan", "Der ligger ikke nogen faktura og venter", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                        break;

                    case "list_to_excel":

                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Eksporter til Excel", 5);

                        // Grid_export.excel fills this path through the ref parameter; the path is
                        // used only when the export reports success.
                        string xlFile = "";

                        if (Grid_export.excel(gridBilag, ref xlFile))
                        {
                            _runWaitForm.settext1("Eksporter til Excel.. Udført");
                            DialogResult qdialogResult = MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None);
                            // Process.Start on a file path opens it with the program the shell
                            // associates with that file type.
                            if (qdialogResult == DialogResult.Yes) Process.Start(xlFile);
                        }
                        else
                        {
                            // On failure the wait form shows the error text and then closes
                            // normally; no file is opened.
                            _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);
                        };

                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();

                        break;

                    case "lines_to_excel":

                        // Exports the lines of the current document only when a header row is
                        // active; without one the click does nothing and no wait form appears.
                        if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index != -1)
                        {
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Eksporter til Excel", 5);

                            string xxlFile = "";

                            // Same export flow as the header list, but the source is the line
                            // grid.
                            if (Grid_export.excel(gridLines, ref xxlFile))
                            {
                                _runWaitForm.settext1("Eksporter til Excel.. Udført");
                                DialogResult qdialogResult = MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None);
                                if (qdialogResult == DialogResult.Yes) Process.Start(xxlFile);
                            }
                            else
                            {
                                _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);
                            };

                            _runWaitForm.CloseWaitForm(100);
                            _runWaitForm.Dispose();
                        };
                        break;
                }
            }
        }

        #region Tab's

        /// <summary>
        /// Tab index 0 holds the header grid and index 1 the line grid; each gets focus when its
        /// tab becomes active.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (mcTab.ActiveTab.Index == 0)
            {
                gridBilag.Focus();
                
            }
            else if (mcTab.ActiveTab.Index == 1)
            {
                gridLines.Focus();

                // With at least one line, the last line is activated, and the cursor goes to its
                // delivery-date cell through the layout's active row, which is the row just
                // activated. With no lines the grid only gets focus.
                if (gridLines.Rows.Count > 0)
                {
                    gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                    gridLines.ActiveCell = gridLines.DisplayLayout.ActiveRow.Cells["LeveringsDato"];
                }
            }            
        }

        /// <summary>
        /// Deletes the active purchase line after confirmation, together with its dependent
        /// records. If the row edit template is open, the Delete key cancels the template instead.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            bool OK = true;

            // Requires an active line and a closed edit template. With no active line and no
            // template shown, nothing happens.
            if (gridLines.ActiveRow != null && !rowEditTemplateLine.IsShown)
            {
                // Only Yes continues; No and Cancel leave everything unchanged.
                DialogResult dialogResult = MessageBox.Show("Er du sikker?\nSlet linje : [ " + gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString() + " ]", "www.erp-vendor.example", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    try
                    {
                        // Both positions are read before anything is removed: j is the row's index
                        // in PurchLine_TMP, used by DoDelete, and i is the grid position, used to
                        // re-select a neighbour afterwards.
                        DataRow dr = ((DataRowView)this._bsLines.Current).Row;
                        int j = this._dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dr);
                        int i = gridLines.ActiveRow.ListIndex;

                        // Id, identification_id and VareNr are copied from the grid row now,
                        // because the row is gone when they are used. Failed parses leave the
                        // numbers at 0.
                        int id = 0;
                        Int32.TryParse((gridLines.ActiveRow.Cells["Id"].Value).ToString(), out id);

                        long identification_id = 0;
                        Int64.TryParse((gridLines.ActiveRow.Cells["identification_id"].Value).ToString(), out identification_id);

                        string VareNr = "";
                        VareNr = gridLines.ActiveRow.Cells["VareNr"].Value.ToString();

                        // The cast requires the column to hold a boxed short; any other type
                        // throws and lands in the outer catch. Only item types 4 and 5 have
                        // sub-lines removed first, and if that removal returns false the line
                        // itself is kept.
                        if ((short)dr["Varetype"] == 4 || (short)dr["Varetype"] == 5) // Sammensat & kollivogn
                        {
                            int LineNoHeadder = 0;
                            Int32.TryParse(dr["id"].ToString(), out LineNoHeadder);

                            OK = DBPurchFunc.SletSamleVareLinjerPurch_TMP(LineNoHeadder, (string)dr["VareNr"]);
                        }
                        
                        if (OK)
                        {
                            // Deletion of the table row goes through DoDelete, and only a return
                            // of 1 continues; any other value ends the method silently, with no
                            // message.
                            this.gridLines.Refresh();

                            int r = ToolLib.DbFunctionsAll.DoDelete(this._dsLines.Tables["PurchLine_TMP"], j, "id");

                            if (r == 1)
                            {
                                // Inventory cleanup runs only for lines with a positive
                                // identification_id. Their transactions are deleted, then the
                                // stock summary for that product is recomputed from what remains.
                                if (identification_id > 0)
                                {
                                    using (db_conn db = new db_conn(Name))
                                    {
                                        _dt_inven_transact = new DataTable();
                                        _dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, db.da);
                                        _dt_inven_transact.Clear();
                                        _dt_inven_transact.Dispose();

                                        module_functions.update_invensum_from_inven_transactions_one_product(VareNr, db.da, false);

                                        // Batch and serial temp rows keyed by the line id are
                                        // removed only when the batch/serial module is licensed.
                                        if (LicenseUtils.ModBatchSerie)
                                        {
                                            DataTable dt_delete;
                                            dt_delete = new DataTable();
                                            dt_delete = db_batch_serie_func.delete_PurchLine_batch_TMP_id(id, db.da);
                                            dt_delete.Clear();
                                            dt_delete = db_batch_serie_func.delete_PurchLine_serie_TMP_id(id, db.da);
                                            dt_delete.Clear();
                                            dt_delete.Dispose();
                                        }
                                    }
                                }

                                // The grid row is deleted without a second prompt (false), and
                                // AcceptChanges commits the removal so the row does not linger in
                                // the dataset as Deleted.
                                gridLines.ActiveRow.Delete(false);
                                this._dsLines.AcceptChanges();


                                if (gridLines.Rows.Count > 0)
                                {
                                    try
                                    {
                                        if (gridLines.Rows.Count > 0)
                                        {
                                            // Selects the line before the deleted one, or the
                                            // first line when the deleted line was first. For
                                            // example, deleting position 3 selects position 2, and
                                            // deleting position 0 selects the new position 0.
                                            if (i > 0)
                                            {
                                                gridLines.Rows[i - 1].Activate();
                                                gridLines.Rows[i - 1].Selected = true;
                                            }
                                            else
                                            {
                                                gridLines.Rows[0].Activate();
                                                gridLines.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                    catch (Exception exx)
                                    {
                                        // A failure while re-selecting is only logged, and the
                                        // totals below are still recomputed.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs DeleteKey_Pressed (#ActivateRow)", exx, "");
                                    }
                                }
                                /// Refresh Totals
                                DataRow drBilag = ((DataRowView)this._bsHoved.Current).Row;
                                // Totals are taken for the header row that is current in the
                                // header binding source; its id and BilagsNr identify the document
                                // whose lines are summed.
                                int k = this._dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(drBilag);
                                int _id = 0;
                                Int32.TryParse(this._dsBilag.Tables["PurchTable_TMP"].Rows[k]["id"].ToString(), out _id);
                                int _BilagsNr = 0;
                                Int32.TryParse(this._dsBilag.Tables["PurchTable_TMP"].Rows[k]["BilagsNr"].ToString(), out _BilagsNr);

                                decimal _Subtotal = 0 , _MomsBeloeb = 0, _Beloeb = 0, _LinieRabatBelob = 0, _Momspligtigt = 0, _BundRabat = 0;
                                // The bottom-discount percentage comes from its text box; text
                                // that cannot be parsed counts as 0.
                                decimal.TryParse(this.tbBundRabatPct.Text, out _BundRabat);

                                // CalcTotals returns all five amounts through the ref parameters,
                                // computed from the header table, the line table and the discount.
                                Landaro.Functions.purchase_tools.CalcTotals(_dsBilag.Tables["PurchTable_TMP"], _dsLines.Tables["PurchLine_TMP"], k, _id, _BilagsNr, false, ref _Subtotal, ref _Momspligtigt, ref _MomsBeloeb, ref _LinieRabatBelob, ref _Beloeb, _BundRabat);

                                // The shown text comes from the "#,##0.00" pattern, with the
                                // current culture's separators. For example, 1234.5 becomes
                                // "1,234.50" with en-US separators.
                                this.tbSubtotal.Text = string.Format("{0:F2}", _Subtotal.ToString("#,##0.00"));
                                this.tbRabatblb.Text = string.Format("{0:F2}", _LinieRabatBelob.ToString("#,##0.00"));
                                this.tbTotal.Text = string.Format("{0:F2}", _Beloeb.ToString("#,##0.00"));
                                this.tbMomspligtigt.Text = string.Format("{0:F2}", _Momspligtigt.ToString("#,##0.00"));                                
                                this.tbMoms.Text = string.Format("{0:F2}", _MomsBeloeb.ToString("#,##0.00"));
                            }
                        }
                        else
                        {
                            // Reached when the sub-line removal for types 4 or 5 failed; the line
                            // and its dependent data are left untouched.
                            System.Windows.Forms.MessageBox.Show("Linje med bilag: [ " + gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString() + " ] kunne ikke slettes!\nPrøv igen!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception exx)
                    {
                        // Any exception during the deletion is logged with a timestamped tag and
                        // shown to no one, so the grid may be left partly updated.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs DeleteKey_Pressed (#Delete)", exx, "");
                    }
                }
            }
            else
            {
                // With the edit template open, the Delete key acts as its Cancel button.
                if (rowEditTemplateLine.IsShown) this.buCancel.PerformClick();
            }

          
        }

        #endregion

    }
}
