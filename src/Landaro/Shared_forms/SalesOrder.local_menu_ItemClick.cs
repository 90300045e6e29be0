/*
 * Runs the actions of the sales order form's side menu, routing each menu item key to one action.
 * The actions export the order list or the order lines to Excel, update line prices, copy an order
 * into a new document, print labels for chosen item lines, or open the shipment forms as MDI
 * children. Most actions work on GridOrders.ActiveRow. The copy follows a fixed path: lock check,
 * new number, header insert, a pass over the lines that may post stock, a bulk write of the lines,
 * a stock update, then a reload of the grids. Smaller handlers widen the menu splitter on hover,
 * remove the temporary line when it collapses or expands, and fill the city from a zip code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities.DevEx_Base;
using Landaro.DAL;
using Landaro.Functions.MessageBus;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;


namespace Landaro.Shared_forms
{
	/// <summary>
	/// Summary description for SalesOrder.
	/// </summary>
	public partial class SalesOrder : System.Windows.Forms.Form
	{
        /// <summary>
        /// Picks the action from the clicked item's Key; a key that matches no case does nothing
        /// beyond collapsing the menu, which happens first for every click so the menu is out of
        /// the way while the action runs.
        /// </summary>
        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            this.local_menu_splitter.Collapsed = true;
            string Key = e.Item.Key;
            switch (Key)
            {
                case ("list_to_excel"):
                    // Every export creates its own wait form and closes and disposes it at the
                    // end, whether the export succeeds or fails.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                    string filename_out = "";
                    // Grid_export.excel reports success as its return value and hands back the
                    // written file path through the ref argument, which is only used when it
                    // returns true.
                    if (Grid_export.excel(this.GridOrders, ref filename_out))
                    {
                        _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                        if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                            Process.Start(filename_out);
                    }
                    else
                        _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]",500);

                    // Closing and disposing here covers both branches above, so the wait form
                    // never outlives the export.
                    _runWaitForm.CloseWaitForm(100); _runWaitForm.Dispose();
                    break;
                case ("lines_to_excel"):
                    // Lines are only exported when an order row is active; with no active row the
                    // click is silently ignored and no wait form appears.
                    if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
                    {
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                        string filename_out2 = "";
                        if (Grid_export.excel(this.GridLines, ref filename_out2))
                        {
                            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                            if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                Process.Start(filename_out2);
                        }
                        else
                            _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);

                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();
                    }
                    break;
                case ("upd_line_prices"):
                    // Delegates the whole price update to upd_line_prices, passing true.
                    this.upd_line_prices(true);
                    break;
                case ("copy_order"):
                    // Copying is only allowed from the first tab, the order list; on any other tab
                    // a warning asks the user to save and unload the document first.
                    if (mcTabMain.ActiveTab.Index == 0)
                    {
                        if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index >= 0)
                        {
                            // One connection wrapper serves the lock check, the numbering, the
                            // header and line reads and writes, and the rollback, and it is
                            // disposed when the copy ends or fails.
                            using (db_conn dbs = new db_conn(this.Name))
                            {
                                int pid = 0;
                                // The id cell is parsed with TryParse, so an empty or non-numeric
                                // id leaves pid at 0 and the copy quietly does nothing.
                                int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(),out pid);
                                if (pid > 0)
                                {
                                    //lock check
                                    string lock_user;
                                    // The copy only starts when the source document is not closed
                                    // by another user; otherwise lock_user names the holder in the
                                    // message below.
                                    if (DBBilagFunc.is_bilag_closed_WOC(_head_table_name, pid, out lock_user, dbs.cn) == false)
                                    {
                                        WaitFormSmall waitform = new WaitFormSmall();
                                        waitform.Show();
                                        int new_FakHvd_id = 0;
                                        // The new document number is fetched from the sales-order
                                        // series of the active company before anything is written,
                                        // so the header and every copied line carry the same
                                        // number.
                                        int new_bilagsnr = db_no_serie_func.NummerSerie_Next_No(Landaro.Utilities.GlobalVar.ActiveId, Enum.GetName(typeof(SalesBilagType), SalesBilagType.Salgsordre), Enum.GetName(typeof(SalesBilagstype), SalesBilagstype.Salg), dbs.da);

                                        SalesBilagType new_Bilagstype = SalesBilagType.Salgsfaktura;
                                        try
                                        {
                                            Lagerkoder LagerKode = Lagerkoder.Ingen;

                                            waitform.SetLoaderText("Fakturahoved..");

                                            // The header is read from the temporary header table
                                            // and its first row is reused as the new header, so
                                            // the read must return at least one row for the id.
                                            DataTable FakHvd_tmp = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(pid, dbs.da);
                                            int iBilagsNr = 0;
                                            if (FakHvd_tmp.Rows[0]["BilagsNr"] != DBNull.Value) int.TryParse(FakHvd_tmp.Rows[0]["BilagsNr"].ToString(), out iBilagsNr);
                                            decimal RabatPct = 0;
                                            if (FakHvd_tmp.Rows[0]["BundRabatPct"] != DBNull.Value) decimal.TryParse(FakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out RabatPct);

                                            // The copy becomes a sales invoice type, as a new
                                            // document made on this screen does, numbered from
                                            // the sales-order series above that all of them use;
                                            // its dates all reset to now.
                                            FakHvd_tmp.Rows[0]["Bilagstype"] = (int)new_Bilagstype;
                                            FakHvd_tmp.Rows[0]["BilagsNr"] = new_bilagsnr;
                                            FakHvd_tmp.Rows[0]["BilagsDato"] = DateTime.Now;
                                            FakHvd_tmp.Rows[0]["ForfaldsDato"] = DateTime.Now;
                                            FakHvd_tmp.Rows[0]["LeveringsDato"] = DateTime.Now;
                                            FakHvd_tmp.Rows[0]["OrdreStatus"] = "Oprettet";
                                            FakHvd_tmp.Rows[0]["OrdreStatus_id"] = 0;
                                            // AcceptChanges marks the edited row as unchanged
                                            // before it is passed to DoInsert_WOC, whose return
                                            // value is used as the new header's id.
                                            FakHvd_tmp.AcceptChanges();
                                            string CustNo = FakHvd_tmp.Rows[0]["FakKundeNr"] != DBNull.Value ? FakHvd_tmp.Rows[0]["FakKundeNr"].ToString() : "";
                                            string CustName = FakHvd_tmp.Rows[0]["FakKundeNavn"] != DBNull.Value ? FakHvd_tmp.Rows[0]["FakKundeNavn"].ToString() : "";
                                            string Valuta = FakHvd_tmp.Rows[0]["Valuta"] != DBNull.Value ? FakHvd_tmp.Rows[0]["Valuta"].ToString() : "";
                                            // Kurs and tax_code are read with direct casts, so the
                                            // columns must hold a decimal and an int; any other
                                            // type throws, and the outer catch shows the message.
                                            decimal Kurs = FakHvd_tmp.Rows[0]["Kurs"] != DBNull.Value ? (decimal)FakHvd_tmp.Rows[0]["Kurs"] : 0;
                                            int tax_code = FakHvd_tmp.Rows[0]["tax_code"] != DBNull.Value ? (int)FakHvd_tmp.Rows[0]["tax_code"] : 0;

                                            // From here on a header exists in the database; the
                                            // inner catch deletes it again when the lines could
                                            // not be written.
                                            new_FakHvd_id = ToolLib.DbFunctionsAll.DoInsert_WOC(FakHvd_tmp, 0, 1, true, dbs.cn);

                                            // linies_settings is fixed to true, so every item line
                                            // that meets the stock code test below gets stock
                                            // postings.
                                            bool linies_settings = true; //det antages at der skal kopieres linier
                                            DataTable FakLin_tmp = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(pid, dbs.da);
                                            
                                            int iii = 0;
                                            int iiimax = FakLin_tmp.Rows.Count;

                                            // Each source line row is rewritten in place to belong
                                            // to the new header, and the same table is then
                                            // bulk-copied, so no second table is built.
                                            foreach (DataRow dRow in FakLin_tmp.Rows)
                                            {
                                                iii ++;
                                                waitform.SetLoaderText("Opretter linje - [ Behandler Linje "+ iii.ToString() +"/" + iiimax.ToString() +"].." );

                                                _FakturaLineTypes_now = SalesLineTypes.Vare;
                                                // A line with no LinieType counts as an item line
                                                // (Vare); otherwise the stored short is cast to
                                                // SalesLineTypes.
                                                if (dRow["LinieType"] != DBNull.Value) _FakturaLineTypes_now = (SalesLineTypes)((short)dRow["LinieType"]);
                                                decimal Antal = dRow["antal"] != DBNull.Value ? (decimal)dRow["antal"] : 0;
                                                
                                                dRow["Bilagstype"] = (int)new_Bilagstype;
                                                dRow["BilagsNr"] = new_bilagsnr;
                                                // All quantity fields restart from the line
                                                // quantity: with antal 3, OrdreAntal, LevAntal,
                                                // RestAntal and LevAntal_tmp become 3, while
                                                // FakAntal and FlgseddelAntal become 0.
                                                dRow["OrdreAntal"] = Antal;
                                                dRow["LevAntal"] = Antal;
                                                dRow["RestAntal"] = Antal;
                                                dRow["FakAntal"] = 0M;
                                                dRow["FlgseddelAntal"] = 0M;
                                                dRow["LevAntal_tmp"] = Antal;
                                                dRow["FakHvd_id"] = new_FakHvd_id;
                                                LagerKode = Lagerkoder.Ingen;
                                                if (dRow["LagerKode"] != DBNull.Value) LagerKode = (Lagerkoder)((int)dRow["LagerKode"]);
                                                // Reset for every line so a line that gets no
                                                // postings stores 0; the rollback relies on 0
                                                // meaning there is nothing to delete.
                                                _identification_id = 0;

                                                if (linies_settings && _FakturaLineTypes_now == SalesLineTypes.Vare)
                                                {
                                                    // Stock postings are only made for item lines whose
                                                    // stock code is Flyt or Best; lines with any other
                                                    // code, or no code, keep identification_id 0.
                                                    if (LagerKode == Lagerkoder.Flyt || LagerKode == Lagerkoder.Best)
                                                    {
                                                        order_processing processing = 0;
                                                        // The header status id was set to 0 above, so that
                                                        // is the value passed; 12 is used only when the
                                                        // column is null.
                                                        int Bil_status_int = FakHvd_tmp.Rows[0]["OrdreStatus_id"] != DBNull.Value ? (int)FakHvd_tmp.Rows[0]["OrdreStatus_id"] : (int)12;
                                                        _identification_id = 0;
                                                        // The call fills _identification_id through its ref
                                                        // argument, and the line stores it next so the
                                                        // postings can later be found and deleted again.
                                                        InventoryFunctions.create_inven_transactions_from_order_lines(
                                                            Landaro.Utilities.GlobalVar.ActiveId, dRow, true, processing, null, Bil_status_int, RabatPct, ref _identification_id,
                                                            CustNo, CustName, 0, Valuta, Kurs, tax_code, dbs.da, dbs.cn, false);
                                                    }
                                                }
                                                dRow["identification_id"] = _identification_id;
                                                decimal Avance = 0;
                                                // Avance and list_price are written back as
                                                // decimals; a null or unparseable value becomes ""
                                                // or text that TryParse rejects, so the column gets
                                                // 0.
                                                decimal.TryParse(dRow["Avance"].ToString(), out Avance);
                                                dRow["Avance"] = Avance;
                                                decimal list_price = 0;
                                                decimal.TryParse(dRow["list_price"].ToString(), out list_price);
                                                dRow["list_price"] = list_price;
                                            }

                                            // Tells the catch whether the failure came before or
                                            // after the lines reached the server, since only a
                                            // failure before the write undoes the header and the
                                            // postings.
                                            bool linesWritten = false;
                                            try
                                            {
                                                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(dbs.cn))
                                                {
                                                    // The bulk copy writes to the table named by the
                                                    // DataTable and maps every column to a column of the
                                                    // same name, so the loaded table must match the
                                                    // destination table's name and columns.
                                                    bulkCopy.DestinationTableName = FakLin_tmp.TableName;
                                                    foreach (var item in FakLin_tmp.Columns)
                                                        bulkCopy.ColumnMappings.Add(item.ToString(), item.ToString());

                                                    bulkCopy.WriteToServer(FakLin_tmp);
                                                    linesWritten = true;
                                                }

                                                // The wait form is closed before the stock update
                                                // and the message box; the finally block checks
                                                // IsDisposed so it does not close it twice.
                                                waitform.CloseWaitForm(10);
                                                waitform.Dispose();

                                                // Stock is only updated from the postings after the
                                                // lines are written; if the bulk copy throws, this
                                                // step is skipped, and the catch below removes the
                                                // header and the postings made inside the loop.
                                                InventoryFunctions.update_inventory_from_inven_transactions(new_FakHvd_id, "FAKLIN_TMP", dbs.da);

                                                // Reports the number the copy received, the one
                                                // taken from the series before the header insert.
                                                LandaroMessageBox.Show("Dokument bliver kopieret til nyt nummer: " + new_bilagsnr.ToString(),
                                                    "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            catch (Exception expt)
                                            {
                                                // A copy whose lines were not written is undone: the
                                                // stock postings of its lines and its header go again.
                                                if (!linesWritten)
                                                {
                                                    // Only lines that received postings, those with a
                                                    // nonzero identification_id, have their postings
                                                    // deleted.
                                                    foreach (DataRow dRow in FakLin_tmp.Rows)
                                                        if (Convert.ToInt64(dRow["identification_id"]) != 0) db_inven_transactions_func.delete_inven_transactions_by_identification_id(Convert.ToInt64(dRow["identification_id"]), dbs.da);
                                                    ToolLib.DbFunctionsAll.DoDelete_WOC(FakHvd_tmp, 0, "id", dbs.cn);
                                                }
                                                // Shows the exception message, its Data collection
                                                // and the inner exception, if any, after any
                                                // rollback.
                                                LandaroMessageBox.Show("Bilaget kunne ikke kopieres, fejl i linje opdatering!\n\n" + expt.Message + " " + expt.Data?.ToString() + " " + expt.InnerException?.ToString(), "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }

                                            //refresh data
                                            OrderDetailData(dbs.da);
                                            // Both grids are reloaded after a successful copy and
                                            // after a failure caught above, passing the active
                                            // row's list index to the list reload.
                                            MainListData(true, GridOrders.ActiveRow.ListIndex);
                                        }
                                        catch (Exception expt)
                                        {
                                            // Catches errors raised outside the inner try, such as
                                            // in the header read, the header insert or the line
                                            // loop, and shows only their message.
                                            LandaroMessageBox.Show(expt.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        finally
                                        {
                                            // The success path has already disposed the wait form,
                                            // so it is only closed here when an error stopped the
                                            // copy earlier.
                                            if (!waitform.IsDisposed)
                                            {
                                                waitform.CloseWaitForm(10);
                                                waitform.Dispose();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The lock message names the user holding the document and
                                        // asks for a refresh before the next try.
                                        LandaroMessageBox.Show("Dokument er låst af " + lock_user + "\n\nTryk Refresh, og prøv igen!", "Låsning!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Shown when the list tab is active but no order row is selected.
                            LandaroMessageBox.Show("Ingen linje aktiv!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Dokument må ikke være indlæst, udfør gem og udlæs og prøv igen", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case ("line_label"):

                    // The header and its item lines are read afresh through Entity Framework
                    // instead of from the grids, filtered by the active company.
                    List<Utilities.EF.FAKHVD_TMP> _FAKHVD_TMP = new List<Utilities.EF.FAKHVD_TMP>();
                    List<Utilities.EF.FAKLIN_TMP> _FAKLIN_TMP = new List<Utilities.EF.FAKLIN_TMP>();
                    using (Utilities.EF.LandaroSalesOrdersEntities EF = new Utilities.EF.LandaroSalesOrdersEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                    {
                        int _hvd_Id = 0;
                        // The null-conditional operator makes a missing active row give an empty
                        // string, so _hvd_Id stays 0 and both queries come back empty.
                        int.TryParse(Convert.ToString(GridOrders.ActiveRow?.Cells["id"].Value), out _hvd_Id);
                        _FAKHVD_TMP = EF.FAKHVD_TMP.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.id == _hvd_Id).ToList();
                        // Only item lines (Vare) are loaded, so other line types never appear in
                        // the selection list and never get a label.
                        _FAKLIN_TMP = EF.FAKLIN_TMP.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.FakHvd_id == _hvd_Id && w.LinieType == (int)SalesLineTypes.Vare).ToList();
                    }
                    // Labels are only offered when exactly one header and at least one item line
                    // exist for the active order.
                    if (_FAKHVD_TMP.Count == 1 && _FAKLIN_TMP.Count > 0 && this.GridOrders.ActiveRow != null)
                    {
                        // The language code is fixed here and used both to look up the label
                        // report and to print it.
                        string _langcode = "dk";

                        // Loads the report details for the sales-order line label, with report
                        // type 0, and reuses them for every label printed below.
                        ReportDetailData _label_details = Reports.ReportDetail.GetReportDetail(_report_name: ReportNames.LabelSalesOrderLine.ToString(), _report_type_Id: 0, _langcode: _langcode);
                        PromptPrint prompt_form = new PromptPrint();

                        // File, mail and screen output are removed from the print prompt, so only
                        // the remaining output types can be chosen.
                        List<RepOutputType> removeIt = new List<RepOutputType>();
                        removeIt.Add(RepOutputType.Fil);
                        removeIt.Add(RepOutputType.Mail);
                        removeIt.Add(RepOutputType.Screen);
                        prompt_form.RemoveFromList = removeIt;

                        // The copies box is hidden and set to 1, because the number of copies for
                        // each label comes from that line's quantity further down.
                        prompt_form.tbNumberOfCopies.Visible = false;
                        prompt_form.LblNumberOfCopies.Visible = false;
                        prompt_form.tbNumberOfCopies.Value = 1;

                        // The dialog result is turned into the global print settings: OK takes the
                        // chosen output and copies, Cancel sets both to -1, and any other result
                        // falls back to output 0 with one copy.
                        DialogResult _dr = prompt_form.ShowDialog();
                        if (_dr == DialogResult.OK)
                        {
                            Landaro.Utilities.GlobalVar.PrintOutputTo = prompt_form.cbPrintTypeOutput.SelectedIndex;
                            Landaro.Utilities.GlobalVar.PrintCopies = (int)prompt_form.tbNumberOfCopies.Value;
                        }
                        else if (_dr == DialogResult.Cancel)
                        {
                            // An output of -1 makes the print loop below skip every selected line,
                            // although the line selection dialog still opens.
                            Landaro.Utilities.GlobalVar.PrintOutputTo = -1;
                            Landaro.Utilities.GlobalVar.PrintCopies = -1;
                        }
                        else
                        {
                            Landaro.Utilities.GlobalVar.PrintOutputTo = 0;
                            Landaro.Utilities.GlobalVar.PrintCopies = 1;
                        }
                        prompt_form.Dispose();
                        SalesOrder_SelectLines select = new SalesOrder_SelectLines();
                        // Passes this form's currency label on to the line selection form.
                        select.kurs_label = this._valuta_label;

                        // The selection grid is bound straight to the loaded item lines, so its
                        // rows and their id values match _FAKLIN_TMP.
                        select.grid_list_lines.DataSource = _FAKLIN_TMP;

                        if (select.ShowDialog() == DialogResult.OK)
                        {

                            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in select.grid_list_lines.Rows)
                            {
                                bool _print = false;
                                // A row is printed only when its is_selected cell parses as true;
                                // a missing or non-boolean value counts as not selected.
                                bool.TryParse(Convert.ToString(row.GetCellValue("is_selected")), out _print);

                                if (_print == true && Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                                {
                                    int _line_id = 0;
                                    int.TryParse(Convert.ToString(row.GetCellValue("id")), out _line_id);

                                    decimal _line_copies = 0;
                                    decimal.TryParse(Convert.ToString(row.GetCellValue("Antal")), out _line_copies);
                                    // The copy count is the line quantity rounded up: Antal 2.5
                                    // prints 3 labels, and Antal 0 gives 0.
                                    Landaro.Utilities.GlobalVar.PrintCopies = (int)Math.Ceiling(_line_copies);

                                    DBReports gldbreport = new DBReports();
                                    DataTable gldt_tmp = new DataTable();
                                    try
                                    {
                                        Landaro.Reports.ReportsSales sales_report = new Landaro.Reports.ReportsSales(_label_details, false, false);
                                        // Only output indexes 0 and 1 print; a higher index goes
                                        // through the loop without printing anything.
                                        if (Landaro.Utilities.GlobalVar.PrintOutputTo < 2)
                                            sales_report.print_sales_order_line(_label_details, Landaro.Utilities.GlobalVar.PrintCopies, _langcode, true, _FAKHVD_TMP, _FAKLIN_TMP.Where(w => w.id == _line_id).ToList());
                                    }
                                    catch (Exception expt)
                                    {
                                        // A failed label shows its stack trace, and the loop goes
                                        // on with the next selected line.
                                        LandaroMessageBox.Show(string.Format("Fejl i linje label udskrivning [ Fejl: {0} ]", expt.StackTrace));
                                    }
                                }
                            }
                            // Resets the copy count after the loop, since each line has
                            // overwritten it with its own quantity.
                            Landaro.Utilities.GlobalVar.PrintCopies = 1;
                            select.Dispose();
                        }
                        else
                        {
                            // Cancelling the line selection only disposes the form; no labels are
                            // printed.
                            select.Dispose();
                        }
                    }
                    break;
                case "ShipmondoAdd":
                    {
                        // Builds the shipment data from the current header and company settings
                        // and hands it to an add-shipment form.
                        Landaro.ThirdParty.Shipmondo.ShipmentProperties thisProperty = new ThirdParty.Shipmondo.ShipmentProperties();

                        using (db_conn dbs = new db_conn(this.Name))
                        {
                            // _head_list is rebuilt from the form's head table and the header is
                            // saved before the receiver is read, so the shipment uses the header
                            // as it stands on screen.
                            this._head_list = list_converter.make_sales_head_data_list_from_table(this._ds_head.Tables[_head_table_name]);
                            this.SaveHeader(dbs, 0);
                        }
                        // A delivery name selects the delivery address as receiver; without one
                        // the invoice address is used, and a missing country becomes DK in both
                        // branches.
                        if (string.IsNullOrEmpty(this._head_list[0].LevKundeNavn))
                        {
                            thisProperty.Receiver.name = this._head_list[0].FakKundeNavn;
                            thisProperty.Receiver.attention = this._head_list[0].FakKundeAtt;
                            thisProperty.Receiver.email = this._head_list[0].PDFEmail;
                            thisProperty.Receiver.address1 = this._head_list[0].FakKundeAdr1;
                            thisProperty.Receiver.address2 = this._head_list[0].FakKundeAdr2;
                            thisProperty.Receiver.zipcode = this._head_list[0].FakKundePostNr;
                            thisProperty.Receiver.city = this._head_list[0].FakKundeBy;
                            thisProperty.Receiver.phone = this._head_list[0].FakKundeTlf;
                            thisProperty.Receiver.mobile = this._head_list[0].FakKundeMobil;
                            if (string.IsNullOrEmpty(this._head_list[0].FakKundeLand))
                                thisProperty.Receiver.country_code = "DK";
                            else
                                thisProperty.Receiver.country_code = this._head_list[0].FakKundeLand;
                        }
                        else
                        {
                            thisProperty.Receiver.name = this._head_list[0].LevKundeNavn;
                            thisProperty.Receiver.attention = this._head_list[0].LevKundeAtt;
                            // The email always comes from PDFEmail, whichever address is used.
                            thisProperty.Receiver.email = this._head_list[0].PDFEmail;
                            thisProperty.Receiver.address1 = this._head_list[0].LevKundeAdr1;
                            thisProperty.Receiver.address2 = this._head_list[0].LevKundeAdr2;
                            thisProperty.Receiver.zipcode = this._head_list[0].LevKundePostNr;
                            thisProperty.Receiver.city = this._head_list[0].LevKundeBy;
                            if (string.IsNullOrEmpty(this._head_list[0].LevKundeLand))
                                thisProperty.Receiver.country_code = "DK";
                            else
                                thisProperty.Receiver.country_code = this._head_list[0].LevKundeLand;
                            thisProperty.Receiver.mobile = this._head_list[0].LevKundeMobil;
                        }
                        // The sender is always the company's own data from InMemoryLists, with
                        // country code DK.
                        thisProperty.Sender.name = InMemoryLists.CompanyInfo().Navn;
                        thisProperty.Sender.email = InMemoryLists.CompanyInfo().Email;
                        thisProperty.Sender.address1 = InMemoryLists.CompanyInfo().Adresse1;
                        thisProperty.Sender.address2 = InMemoryLists.CompanyInfo().Adresse2;
                        thisProperty.Sender.zipcode = InMemoryLists.CompanyInfo().PostNr;
                        thisProperty.Sender.city = InMemoryLists.CompanyInfo().Bynavn;
                        thisProperty.Sender.country_code = "DK";

                        thisProperty.TestMode = ShipmondoParameters.TestMode;
                        thisProperty.OwnAgreement = ShipmondoParameters.OwnAgreement;
                        // An empty label format setting falls back to a4_pdf.
                        thisProperty.LabelFormat = string.IsNullOrEmpty(ShipmondoParameters.LabelFormat) ? "a4_pdf" : ShipmondoParameters.LabelFormat;
                        thisProperty.AutomaticSelectServicePoint = ShipmondoParameters.AutomaticSelectServicePoint;
                        thisProperty.CarrierCode = ShipmondoParameters.CarrierCode;
                        thisProperty.ProductCode = ShipmondoParameters.ProductCode;

                        // Service codes, reference and contents start empty for every new
                        // shipment.
                        thisProperty.ServiceCodes = new List<string>();
                        thisProperty.Reference = "";
                        thisProperty.Contents = "";
                        thisProperty.AutomaticSelectServicePoint = true;


                        thisProperty.Print = ShipmondoParameters.Print;
                        thisProperty.PrintAt = ShipmondoParameters.PrintAt;
                        ThirdParty.Shipmondo.AddShipment _AddShipmondo = new ThirdParty.Shipmondo.AddShipment();
                        _AddShipmondo.ThisShipment = thisProperty;
                        _AddShipmondo.Text = "Opret en Forsendelse";

                        // Opens as an MDI child of the main form, in the top-left corner, tagged
                        // with a stamp from tools.UnikFormStamp.
                        _AddShipmondo.Tag = tools.UnikFormStamp();
                        _AddShipmondo.MdiParent = Landaro.Utilities.GlobalVar.MainForm;
                        _AddShipmondo.StartPosition = FormStartPosition.Manual;
                        _AddShipmondo.Top = 0;
                        _AddShipmondo.Left = 0;
                        // After closing, the form is disposed and the captured variable is set to
                        // null.
                        _AddShipmondo.FormClosed += delegate (object closeSender, FormClosedEventArgs closeE)
                        {
                            ((Form)closeSender).Dispose();
                            _AddShipmondo = null;
                        };
                        // The closing handler reads the form's DialogResult: OK gives a sent
                        // message and returns focus to this form, Cancel gives a not-sent message,
                        // and any other result shows no popup.
                        _AddShipmondo.FormClosing += delegate (object closingsender, FormClosingEventArgs closinge)
                        {
                            string message = "";
                            if (_AddShipmondo.DialogResult == DialogResult.OK)
                            {
                                message = "Der er sendt en forsendelse til Shipmondo";
                                this.Focus();
                            }
                            else
                            {
                                if (_AddShipmondo.DialogResult == DialogResult.Cancel)
                                    message = "Forsendelse blev ikke sendt til Shipmondo";
                            }
                            if (!(string.IsNullOrEmpty(message)))
                                MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Shipmondo", message, "Salgsordre " + this._head_list[0].BilagsNr.ToString(), "Salgsordre" + this._head_list[0].BilagsNr.ToString(), new Size(300, 200));
                        };
                        // Show is not modal, so the menu handler returns at once while the
                        // shipment form stays open.
                        _AddShipmondo.Show();
                    }
                    break;
                case "ShipmondoList":
                    {
                        // Opens the shipment list as an MDI child in the top-left corner, using
                        // the same placement and stamp as the add-shipment form.
                        ThirdParty.Shipmondo.ListOfShipments _AddShipmondo = new ThirdParty.Shipmondo.ListOfShipments();
                        _AddShipmondo.Text = "Oversigt over oprettet forsendelser";
                        _AddShipmondo.Tag = tools.UnikFormStamp();
                        _AddShipmondo.MdiParent = Landaro.Utilities.GlobalVar.MainForm;
                        _AddShipmondo.StartPosition = FormStartPosition.Manual;
                        _AddShipmondo.Top = 0;
                        _AddShipmondo.Left = 0;
                        _AddShipmondo.Show();
                    }
                    break;

            }
        }

        /// <summary>
        /// Each time the splitter is about to collapse or expand, the temporary line is removed
        /// first by calling RemoveTmpLine with true.
        /// </summary>
        private void local_menu_splitter_CollapsedChanging(object sender, EventArgs e)
        {
            this.RemoveTmpLine(true);
        }

        private void local_menu_splitter_MouseEnter(object sender, EventArgs e)
        {
            // The splitter widens to 15 while the pointer is over it and narrows back to 6 when it
            // leaves, as the next handler does.
            this.local_menu_splitter.Width = 15;
        }

        private void local_menu_splitter_MouseLeave(object sender, EventArgs e)
        {
            this.local_menu_splitter.Width = 6;
        }

        private void tbFakPostNr_Leave(object sender, EventArgs e)
        {
            // An empty zip code leaves the city unchanged; otherwise the city is replaced by
            // whatever GetCityByZipCode returns for the typed code.
            if (this.tbFakPostNr.Text != string.Empty)
                this.tbFakBy.Text = GlobalFunctionsFunc.GetCityByZipCode(this.tbFakPostNr.Text);
        }

        private void tbLevPostNr_Leave(object sender, EventArgs e)
        {
            // Does the same as the invoice zip handler, for the delivery address fields.
            if (this.tbLevPostNr.Text != string.Empty)
                this.tbLevBy.Text = GlobalFunctionsFunc.GetCityByZipCode(this.tbLevPostNr.Text);
        }
    }
}
