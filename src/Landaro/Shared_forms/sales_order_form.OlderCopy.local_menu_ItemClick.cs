/*
 * Handles the clicks on the sales order form's local explorer-bar menu, together with a few small
 * splitter and postcode handlers. Each menu key runs one action: export a grid to Excel, update
 * line prices, copy the active order to a new number, print labels for chosen lines, or open the
 * Shipmondo shipment forms. The copy runs in this order: lock check, new number, header insert,
 * line preparation with inventory transactions, bulk line insert, inventory update and then a grid
 * refresh. The actions share form fields such as _runWaitForm, _FakturaLineTypes_now,
 * _identification_id and _head_list, and the global print settings PrintOutputTo and PrintCopies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Dispatches on the clicked item's Key. A key that matches no case does nothing apart from
        /// collapsing the menu. Each case reports its own result through message boxes, wait forms
        /// or child forms rather than through a return value.
        /// </summary>
        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // Collapses the side menu before any action runs, so that dialogs and child forms open
            // with the menu already out of the way.
            local_menu_splitter.Collapsed = true;
            string key;
            key = e.Item.Key;
            switch (key)
            {
                // Exports the order list grid. The same wait-form and prompt sequence is repeated
                // for the line grid in the next case.
                case "list_to_excel":
                    {
                        _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                        string xlsPath = "";
                        // Grid_export.excel returns whether the export succeeded and fills xlsPath
                        // through ref; the path is only used when the result is true.
                        if (Landaro.Utilities.Grid_export.excel(GridOrders, ref xlsPath))
                        {
                            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                            if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                            {
                                // Opens the exported file through the shell, so whichever program
                                // is associated with the file type shows it.
                                System.Diagnostics.Process.Start(xlsPath);
                            }
                        }
                        else
                        {
                            _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
                        }
                        // Reached on both success and failure, so the wait form is closed and then
                        // disposed in either outcome.
                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();
                        break;
                    }
                case "lines_to_excel":
                    {
                        // Exports the line grid only when an order row is selected (Index -1 marks
                        // a row that is not a data row). With no selection the case ends silently,
                        // without a message.
                        if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
                        {
                            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                            string xlsPath = "";
                            if (Landaro.Utilities.Grid_export.excel(GridLines, ref xlsPath))
                            {
                                _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                                if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                {
                                    System.Diagnostics.Process.Start(xlsPath);
                                }
                            }
                            else
                            {
                                _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
                            }
                            _runWaitForm.CloseWaitForm(100);
                            _runWaitForm.Dispose();
                        }

                        break;
                    }
                case "upd_line_prices":
                    {
                        // Delegates the price update for the current order's lines; the true
                        // argument is passed as given.
                        upd_line_prices(true);
                        break;
                    }
                case "copy_order":
                    {
                        // Copying is only allowed from the first tab; any other tab gets the
                        // warning at the end of this case.
                        if (mcTabMain.ActiveTab.Index == 0)
                        {
                            if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index >= 0)
                            {
                                using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(Name))
                                {
                                    int tmp_hd_id = 0;
                                    // TryParse leaves tmp_hd_id at 0 when the id cell text is not
                                    // a number, and the check below then skips the copy without a
                                    // message.
                                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out tmp_hd_id);
                                    if (tmp_hd_id > 0)
                                    {
                                        string LockedBy = "";
                                        // Copies only when the source document is not closed or
                                        // locked. Otherwise LockedBy holds the name shown in the
                                        // lock message.
                                        if (!Landaro.DAL.DBBilagFunc.is_bilag_closed_WOC(_head_table_name, tmp_hd_id, out LockedBy, conn.cn))
                                        {
                                            // This wait form is a local variable, separate from
                                            // the _runWaitForm field used by the export cases.
                                            // Both catch blocks close it only if it has not
                                            // already been disposed.
                                            Landaro.Utilities.Loader.WaitFormSmall runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                                            runWaitForm.Show();
                                            int CopyToBilag_id = 0;
                                            // Draws the new document number from the "Salgsordre"
                                            // series for the active company. This happens before
                                            // the try block, so the number is requested before any
                                            // copying starts.
                                            int CopyToBilagsNr = Landaro.DAL.db_no_serie_func.NummerSerie_Next_No(Landaro.Utilities.GlobalVar.ActiveId, "Salgsordre", "Salg", conn.da);
                                            // The same document type value is written into the
                                            // header row and into every line row, so the new
                                            // header and its lines match.
                                            int CopyToBilagsType = 4;
                                            try
                                            {
                                                runWaitForm.SetLoaderText("Fakturahoved..");
                                                // Loads the source header row. Every later Rows[0]
                                                // access assumes the id returned a row; an empty
                                                // table throws and lands in the outer catch before
                                                // anything is inserted.
                                                DataTable tmp_dt = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_tmp_by_id(tmp_hd_id, conn.da);
                                                int tmp_BilagsNr = 0;
                                                if (tmp_dt.Rows[0]["BilagsNr"] != DBNull.Value)
                                                {
                                                    int.TryParse(tmp_dt.Rows[0]["BilagsNr"].ToString(), out tmp_BilagsNr);
                                                }

                                                // The bottom discount percentage stays 0 when the
                                                // column is DBNull or does not parse. It is read now
                                                // because the inventory call for each line needs it.
                                                decimal tmp_BundRabatPct = 0.00M;
                                                if (tmp_dt.Rows[0]["BundRabatPct"] != DBNull.Value)
                                                {
                                                    decimal.TryParse(tmp_dt.Rows[0]["BundRabatPct"].ToString(), out tmp_BundRabatPct);
                                                }

                                                // Turns the loaded row into a new document: new type
                                                // and number, today's date for the document, due and
                                                // delivery dates, and the status reset to "Oprettet"
                                                // with status id 0.
                                                tmp_dt.Rows[0]["Bilagstype"] = CopyToBilagsType;
                                                tmp_dt.Rows[0]["BilagsNr"] = CopyToBilagsNr;
                                                tmp_dt.Rows[0]["BilagsDato"] = DateTime.Now;
                                                tmp_dt.Rows[0]["ForfaldsDato"] = DateTime.Now;
                                                tmp_dt.Rows[0]["LeveringsDato"] = DateTime.Now;
                                                tmp_dt.Rows[0]["OrdreStatus"] = "Oprettet";
                                                tmp_dt.Rows[0]["OrdreStatus_id"] = 0;
                                                // AcceptChanges makes the edited values the row's
                                                // current, unchanged state before the row is handed
                                                // to the insert helper.
                                                tmp_dt.AcceptChanges();

                                                // Reads the customer, currency, rate and tax code
                                                // once for the header. These values are passed
                                                // unchanged to the inventory call for every stock
                                                // line. The direct casts for Kurs and tax_code unbox
                                                // the value, so they throw unless the column holds
                                                // exactly decimal or int.
                                                string FakKundeNr = tmp_dt.Rows[0]["FakKundeNr"] != DBNull.Value ? tmp_dt.Rows[0]["FakKundeNr"].ToString() : "";
                                                string FakKundeNavn = tmp_dt.Rows[0]["FakKundeNavn"] != DBNull.Value ? tmp_dt.Rows[0]["FakKundeNavn"].ToString() : "";
                                                string valuta = tmp_dt.Rows[0]["Valuta"] != DBNull.Value ? tmp_dt.Rows[0]["Valuta"].ToString() : "";
                                                decimal kurs = tmp_dt.Rows[0]["Kurs"] != DBNull.Value ? (decimal)tmp_dt.Rows[0]["Kurs"] : 0.00M;
                                                int taxcode = tmp_dt.Rows[0]["tax_code"] != DBNull.Value ? (int)tmp_dt.Rows[0]["tax_code"] : 0;

                                                // Inserts the header and keeps the returned id. That
                                                // id becomes FakHvd_id on every copied line and is
                                                // what the inventory update uses later.
                                                CopyToBilag_id = ToolLib.DbFunctionsAll.DoInsert_WOC(tmp_dt, 0, 1, true, conn.cn);

                                                bool OKToProceed = true;
                                                // Loads the source lines into a DataTable. The rows
                                                // are edited in memory and then bulk-inserted as the
                                                // new document's lines.
                                                DataTable TmpLineTable = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(tmp_hd_id, conn.da);
                                                int lineIndex = 0;
                                                // Used only for progress text: with 3 lines the
                                                // loader shows "1/3", "2/3" and "3/3".
                                                int totalLineIndex = TmpLineTable.Rows.Count;
                                                foreach (DataRow line_row in TmpLineTable.Rows)
                                                {
                                                    lineIndex++;
                                                    runWaitForm.SetLoaderText("Opretter linje - [ Behandler Linje " + lineIndex + "/" + totalLineIndex + "]..");
                                                    // The shared line-type field is reset for each line
                                                    // and falls back to Normal when LinieType is DBNull.
                                                    // The cast unboxes an Int16, so the column must hold
                                                    // a short.
                                                    _FakturaLineTypes_now = Landaro.Utilities.SalesLineTypes.Normal;
                                                    if (line_row["LinieType"] != DBNull.Value)
                                                    {
                                                        _FakturaLineTypes_now = (Landaro.Utilities.SalesLineTypes)(Int16)line_row["LinieType"];
                                                    }

                                                    // Copies start fully open: with antal 5, OrdreAntal,
                                                    // LevAntal, RestAntal and LevAntal_tmp all become 5,
                                                    // while FakAntal and FlgseddelAntal become 0. A
                                                    // DBNull antal gives 0 throughout.
                                                    decimal OrdreAntal = line_row["antal"] != DBNull.Value ? (decimal)line_row["antal"] : 0M;
                                                    line_row["Bilagstype"] = CopyToBilagsType;
                                                    line_row["BilagsNr"] = CopyToBilagsNr;
                                                    line_row["OrdreAntal"] = OrdreAntal;
                                                    line_row["LevAntal"] = OrdreAntal;
                                                    line_row["RestAntal"] = OrdreAntal;
                                                    line_row["FakAntal"] = 0;
                                                    line_row["FlgseddelAntal"] = 0;
                                                    line_row["LevAntal_tmp"] = OrdreAntal;
                                                    // Moves the line under the new header so the bulk
                                                    // insert attaches it to the copy rather than the
                                                    // source.
                                                    line_row["FakHvd_id"] = CopyToBilag_id;
                                                    // Mrp is the stock code used when the LagerKode
                                                    // column is DBNull. The cast unboxes an int.
                                                    Landaro.Utilities.Lagerkoder LagerKode = Landaro.Utilities.Lagerkoder.Mrp;
                                                    if (line_row["LagerKode"] != DBNull.Value)
                                                    {
                                                        LagerKode = (Landaro.Utilities.Lagerkoder)(int)line_row["LagerKode"];
                                                    }

                                                    // Reset for each line, so a line that creates no
                                                    // inventory transaction stores 0. The failure path
                                                    // relies on a non-zero identification_id to find the
                                                    // transactions it must delete.
                                                    _identification_id = 0;
                                                    // Opdater lager ved anvendelse af InventoryEngine
                                                    if (OKToProceed && _FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Normal && (LagerKode == Landaro.Utilities.Lagerkoder.Lagerført || LagerKode == Landaro.Utilities.Lagerkoder.Beholdning))
                                                    {
                                                        //Ved create identification_id direkte i Create_inven_transactions
                                                        Landaro.Utilities.order_processing processing_type = Landaro.Utilities.order_processing.Normal;
                                                        // The header's OrdreStatus_id was set to 0 before
                                                        // the loop, so this reads 0. The
                                                        // SalesLine_status.Ordre fallback applies only when
                                                        // that column is DBNull.
                                                        int tmp_OrdreStatus_id = (int)(tmp_dt.Rows[0]["OrdreStatus_id"] != DBNull.Value ? (int)tmp_dt.Rows[0]["OrdreStatus_id"] : (int)Landaro.Utilities.SalesLine_status.Ordre);
                                                        _identification_id = 0;
                                                        // Builds the inventory transactions for this one
                                                        // line on the shared connection. Because
                                                        // identification_id is passed by ref, the call can
                                                        // set the field that is stored on the line just
                                                        // below.
                                                        Landaro.Functions.InventoryFunctions.create_inven_transactions_from_order_lines(
                                                                Landaro.Utilities.GlobalVar.ActiveId,
                                                                line_row,
                                                                true,
                                                                processing_type,
                                                                null,
                                                                OrdreStatus: tmp_OrdreStatus_id,
                                                                BundRabatPct: tmp_BundRabatPct,
                                                                identification_id: ref _identification_id,
                                                                debtor_nr: FakKundeNr,
                                                                debtor_name: FakKundeNavn,
                                                                valuta: valuta,
                                                                kurs: kurs,
                                                                tax_id: taxcode,
                                                                connection: conn.da,
                                                                sql_connection: conn.cn);
                                                    }

                                                    // Saves the identification id on the row so it goes
                                                    // into the database with the line and the catch
                                                    // block can find it again.
                                                    line_row["identification_id"] = _identification_id;
                                                    decimal decAvance = 0.00M;
                                                    // Normalises Avance and list_price to decimals
                                                    // before the bulk insert. A DBNull value turns into
                                                    // an empty string, fails to parse and is written as
                                                    // 0.
                                                    decimal.TryParse(line_row["Avance"].ToString(), out decAvance);
                                                    line_row["Avance"] = decAvance;
                                                    decimal decOpr = 0.00M;
                                                    decimal.TryParse(line_row["list_price"].ToString(), out decOpr);
                                                    line_row["list_price"] = decOpr;
                                                }

                                                // The header is already inserted at this point. If
                                                // the bulk insert fails, the header and the inventory
                                                // transactions made for its lines are removed again,
                                                // the error is shown and the method carries on to
                                                // refresh.
                                                bool linesWritten = false;
                                                try
                                                {
                                                    // The bulk copy uses the already-open connection
                                                    // from conn, the same one used for the header insert
                                                    // and the inventory calls.
                                                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn.cn))
                                                    {
                                                        // The destination is the DataTable's own TableName,
                                                        // so the table returned by the line query must carry
                                                        // the database table's name.
                                                        bulkCopy.DestinationTableName = TmpLineTable.TableName;
                                                        foreach (DataColumn copycol in TmpLineTable.Columns)
                                                        {
                                                            // Maps every column to a destination column with the
                                                            // same name. Any DataTable column without a matching
                                                            // column in the table makes WriteToServer throw,
                                                            // which leads to the rollback in the catch.
                                                            bulkCopy.ColumnMappings.Add(copycol.ToString(), copycol.ToString());
                                                        }

                                                        bulkCopy.WriteToServer(TmpLineTable);
                                                        // Set only after WriteToServer returns. A later
                                                        // failure, in the inventory update or the message
                                                        // box, therefore leaves the header and the lines in
                                                        // place.
                                                        linesWritten = true;
                                                    }
                                                    // Update inventory - the lines are inserted directly, so the inventory is updated from the transactions
                                                    runWaitForm.CloseWaitForm(10);
                                                    // Disposed here on success. That is why the catch
                                                    // checks IsDisposed before closing the form again.
                                                    runWaitForm.Dispose();
                                                    // Applies the stock changes from the new document's
                                                    // inventory transactions. The lines were inserted
                                                    // directly, so the line-level logic that would
                                                    // normally update stock did not run.
                                                    Landaro.Functions.InventoryFunctions.update_inventory_from_inven_transactions(CopyToBilag_id, "FAKLIN_TMP", conn.da);
                                                    Landaro.Utilities.LandaroMessageBox.Show("Dokument bliver kopieret til nyt nummer: " + CopyToBilagsNr, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                                catch (Exception er2)
                                                {
                                                    // Rolls back only when the lines never reached the
                                                    // database. Deleting the header or the transactions
                                                    // after a successful insert would leave orphaned
                                                    // lines.
                                                    if (!linesWritten)
                                                    {
                                                        // Deletes only the transactions of stock lines:
                                                        // lines that skipped inventory carry
                                                        // identification_id 0 and are passed over.
                                                        foreach (DataRow line_row in TmpLineTable.Rows)
                                                            if (Convert.ToInt64(line_row["identification_id"]) != 0) Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(Convert.ToInt64(line_row["identification_id"]), conn.da);
                                                        // Removes the header inserted earlier, by its id
                                                        // column, so no header without lines is left behind.
                                                        ToolLib.DbFunctionsAll.DoDelete_WOC(tmp_dt, 0, "id", conn.cn);
                                                    }
                                                    if (!runWaitForm.IsDisposed)
                                                    {
                                                        runWaitForm.CloseWaitForm(10);
                                                        runWaitForm.Dispose();
                                                    }
                                                    Landaro.Utilities.LandaroMessageBox.Show("Bilaget kunne ikke kopieres, fejl i linje opdatering!" + "\n\n" + er2.Message + " " + er2.Data + " " + er2.InnerException, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                }

                                                // Runs after a success and after a handled line
                                                // failure alike, reloading the order details and
                                                // then the list. The ListIndex argument keeps the
                                                // selection on the same grid position.
                                                OrderDetailData(conn.da);
                                                MainListData(true, GridOrders.ActiveRow.ListIndex);
                                            }
                                            catch (Exception er1)
                                            {
                                                // Catches failures from the header load up to the
                                                // refresh, including a missing source row or a
                                                // failed header insert. It only closes the wait form
                                                // and shows the message; it does not run the
                                                // deletions done in the inner catch.
                                                if (!runWaitForm.IsDisposed)
                                                {
                                                    runWaitForm.CloseWaitForm(10);
                                                    runWaitForm.Dispose();
                                                }
                                                Landaro.Utilities.LandaroMessageBox.Show(er1.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            }
                                        }
                                        else
                                        {
                                            Landaro.Utilities.LandaroMessageBox.Show("Dokument er låst af " + LockedBy + "\n\n" + "Tryk Refresh, og prøv igen!", "Låsning!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Shown when the first tab is active but no order row is selected.
                                Landaro.Utilities.LandaroMessageBox.Show("Ingen linje aktiv!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            Landaro.Utilities.LandaroMessageBox.Show("Dokument må ikke være indlæst, udfør gem og udlæs og prøv igen", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        break;
                    }
                case "line_label":
                    {
                        // The label case works on Entity Framework entities instead of DataTables,
                        // because the print routine and the line-selection grid take typed lists.
                        List<Landaro.Utilities.EF.FAKHVD_TMP> tmpheads = new List<Landaro.Utilities.EF.FAKHVD_TMP>();
                        List<Landaro.Utilities.EF.FAKLIN_TMP> tmplines = new List<Landaro.Utilities.EF.FAKLIN_TMP>();
                        // The context is built from a connection string returned by
                        // EF_Tools.ChangeConnStr for this entity set and is disposed once both
                        // lists are loaded.
                        using (Landaro.Utilities.EF.LandaroSalesOrdersEntities _LandaroSalesOrdersEntities = new Landaro.Utilities.EF.LandaroSalesOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                        {
                            int _hvd_Id = 0;
                            if (GridOrders.ActiveRow != null)
                            {
                                // With no active row, _hvd_Id stays 0 and the queries below filter
                                // on id 0.
                                int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out _hvd_Id);
                            }
                            tmpheads = _LandaroSalesOrdersEntities.FAKHVD_TMP.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.id == _hvd_Id).ToList();
                            // Only Normal lines are offered for labels; other line types are left
                            // out of the list.
                            tmplines = _LandaroSalesOrdersEntities.FAKLIN_TMP.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.FakHvd_id == _hvd_Id && w.LinieType == (int)Landaro.Utilities.SalesLineTypes.Normal).ToList();
                        }

                        // Continues only when exactly one header matched and it has at least one
                        // normal line. Otherwise the case ends without a message.
                        if (tmpheads.Count == 1 && tmplines.Count > 0 && GridOrders.ActiveRow != null)
                        {
                            string iDistributionLanguage = "dk";
                            // Fetches the "LabelSalesOrderLine" report setup for the Danish
                            // language code; the same setup object is used for every label printed
                            // below.
                            Landaro.Utilities.ReportDetailData _DokumentLableParameters = Landaro.Reports.ReportDetail.GetReportDetail(null, "LabelSalesOrderLine", 0, null, 0, iDistributionLanguage);
                            Landaro.Functions.PromptPrint frm = new Landaro.Functions.PromptPrint();
                            // PDF and both mail outputs are removed from the choice list, so only
                            // the remaining output types can be picked.
                            frm.RemoveFromList = new List<Landaro.Utilities.RepOutputType>{ Landaro.Utilities.RepOutputType.Pdf, Landaro.Utilities.RepOutputType.Mail, Landaro.Utilities.RepOutputType.MailPDF } ;
                            // The copy count is hidden and fixed at 1 because each label's copy
                            // count is later taken from the line quantity.
                            frm.tbNumberOfCopies.Visible = false;
                            frm.LblNumberOfCopies.Visible = false;
                            frm.tbNumberOfCopies.Value = 1;
                            DialogResult frmres = frm.ShowDialog();
                            // OK keeps the chosen output index. Cancel stores -1 in both settings,
                            // which makes the per-line check below skip all printing. Any other
                            // result falls back to output 0 with one copy.
                            if (frmres == DialogResult.OK)
                            {
                                Landaro.Utilities.GlobalVar.PrintOutputTo = frm.cbPrintTypeOutput.SelectedIndex;
                                Landaro.Utilities.GlobalVar.PrintCopies = (int)frm.tbNumberOfCopies.Value;
                            }
                            else if (frmres == DialogResult.Cancel)
                            {
                                Landaro.Utilities.GlobalVar.PrintOutputTo = -1;
                                Landaro.Utilities.GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                Landaro.Utilities.GlobalVar.PrintOutputTo = 0;
                                Landaro.Utilities.GlobalVar.PrintCopies = 1;
                            }

                            frm.Dispose();
                            // The line picker is shown even after Cancel in the print prompt; in
                            // that case the -1 output setting makes its selections print nothing.
                            Landaro.Functions.SalesOrder_SelectLines _frmOrderLine = new Landaro.Functions.SalesOrder_SelectLines();
                            _frmOrderLine.kurs_label = _valuta_label;
                            _frmOrderLine.grid_list_lines.DataSource = tmplines;
                            if (_frmOrderLine.ShowDialog() == DialogResult.OK)
                            {
                                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow _grid_row in _frmOrderLine.grid_list_lines.Rows)
                                {
                                    bool checked_is_selected = false;
                                    // Convert.ToString turns a null cell into an empty string,
                                    // which fails to parse and counts as not selected.
                                    bool.TryParse(Convert.ToString(_grid_row.GetCellValue("is_selected")), out checked_is_selected);
                                    if (checked_is_selected && Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                                    {
                                        int _line_id = 0;
                                        int.TryParse(Convert.ToString(_grid_row.GetCellValue("id")), out _line_id);
                                        decimal _number_of_report_copies = 0;
                                        decimal.TryParse(Convert.ToString(_grid_row.GetCellValue("Antal")), out _number_of_report_copies);
                                        // One label per started unit: an Antal of 2.3 prints 3
                                        // copies and 0 prints none. The global copy count is
                                        // overwritten for each line.
                                        Landaro.Utilities.GlobalVar.PrintCopies = (int)Math.Ceiling(_number_of_report_copies);
                                        Landaro.DAL.DBReports dbRep = new Landaro.DAL.DBReports();
                                        DataTable _ReportsDataTable = new DataTable();
                                        try
                                        {
                                            Landaro.Reports.ReportsSales _ReportsSales = new Landaro.Reports.ReportsSales(_DokumentLableParameters, false, false);
                                            // Prints only when the chosen output's enum value is
                                            // below Pdf. Output choices at or above Pdf do nothing
                                            // for the line and raise no error.
                                            if (Landaro.Utilities.GlobalVar.PrintOutputTo < (int)Landaro.Utilities.RepOutputType.Pdf)
                                            {
                                                // Passes a list holding only the current line, so
                                                // each selected row prints its own labels with its
                                                // own copy count.
                                                _ReportsSales.print_sales_order_line(_DokumentLableParameters, Landaro.Utilities.GlobalVar.PrintCopies, iDistributionLanguage, true, tmpheads, tmplines.Where(w => w.id == _line_id).ToList());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure on one line shows the stack trace and the
                                            // loop goes on with the next selected line.
                                            Landaro.Utilities.LandaroMessageBox.Show("Fejl i linje label udskrivning [ Fejl: " + ex.StackTrace + " ]");
                                        }
                                    }
                                }

                                // Restores the global copy count to 1 because the loop left it at
                                // the last line's quantity.
                                Landaro.Utilities.GlobalVar.PrintCopies = 1;
                                _frmOrderLine.Dispose();
                            }
                            else
                            {
                                _frmOrderLine.Dispose();
                            }
                        }

                        break;
                    }
                case "ShipmondoAdd":
                    {
                        using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(Name))
                        {
                            // Rebuilds _head_list from the header table currently in the form and
                            // saves the header before the shipment is built, so the shipment uses
                            // the values shown on screen.
                            _head_list = Landaro.Utilities.list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                            SaveHeader(conn, 0);
                        }

                        Landaro.ThirdParty.Shipmondo.ShipmentProperties _shipmondoProp = new Landaro.ThirdParty.Shipmondo.ShipmentProperties();
                        // An empty delivery name means no separate delivery address, so the
                        // billing name, address and contact fields become the receiver. Otherwise
                        // the delivery fields are used. In both branches an empty country falls
                        // back to "DK".
                        if (string.IsNullOrEmpty(_head_list[0].LevKundeNavn))
                        {
                            _shipmondoProp.Receiver.name = _head_list[0].FakKundeNavn;
                            _shipmondoProp.Receiver.attention = _head_list[0].FakKundeAtt;
                            _shipmondoProp.Receiver.email = _head_list[0].PDFEmail;
                            _shipmondoProp.Receiver.address1 = _head_list[0].FakKundeAdr1;
                            _shipmondoProp.Receiver.address2 = _head_list[0].FakKundeAdr2;
                            _shipmondoProp.Receiver.zipcode = _head_list[0].FakKundePostNr;
                            _shipmondoProp.Receiver.city = _head_list[0].FakKundeBy;
                            _shipmondoProp.Receiver.phone = _head_list[0].FakKundeTlf;
                            _shipmondoProp.Receiver.mobile = _head_list[0].FakKundeMobil;
                            if (string.IsNullOrEmpty(_head_list[0].FakKundeLand))
                            {
                                _shipmondoProp.Receiver.country_code = "DK";
                            }
                            else
                            {
                                _shipmondoProp.Receiver.country_code = _head_list[0].FakKundeLand;
                            }
                        }
                        else
                        {
                            _shipmondoProp.Receiver.name = _head_list[0].LevKundeNavn;
                            _shipmondoProp.Receiver.attention = _head_list[0].LevKundeAtt;
                            _shipmondoProp.Receiver.email = _head_list[0].PDFEmail;
                            _shipmondoProp.Receiver.address1 = _head_list[0].LevKundeAdr1;
                            _shipmondoProp.Receiver.address2 = _head_list[0].LevKundeAdr2;
                            _shipmondoProp.Receiver.zipcode = _head_list[0].LevKundePostNr;
                            _shipmondoProp.Receiver.city = _head_list[0].LevKundeBy;
                            if (string.IsNullOrEmpty(_head_list[0].LevKundeLand))
                            {
                                _shipmondoProp.Receiver.country_code = "DK";
                            }
                            else
                            {
                                _shipmondoProp.Receiver.country_code = _head_list[0].LevKundeLand;
                            }

                            _shipmondoProp.Receiver.mobile = _head_list[0].LevKundeMobil;
                        }

                        // The sender is always the company's own details from CompanyInfo, with
                        // the country fixed to "DK".
                        _shipmondoProp.Sender.name = Landaro.Functions.InMemoryLists.CompanyInfo().Navn;
                        _shipmondoProp.Sender.email = Landaro.Functions.InMemoryLists.CompanyInfo().Email;
                        _shipmondoProp.Sender.address1 = Landaro.Functions.InMemoryLists.CompanyInfo().Adresse1;
                        _shipmondoProp.Sender.address2 = Landaro.Functions.InMemoryLists.CompanyInfo().Adresse2;
                        _shipmondoProp.Sender.zipcode = Landaro.Functions.InMemoryLists.CompanyInfo().PostNr;
                        _shipmondoProp.Sender.city = Landaro.Functions.InMemoryLists.CompanyInfo().Bynavn;
                        _shipmondoProp.Sender.country_code = "DK";
                        _shipmondoProp.TestMode = Landaro.Parameters.ShipmondoParameters.TestMode;
                        _shipmondoProp.OwnAgreement = Landaro.Parameters.ShipmondoParameters.OwnAgreement;
                        // An empty or null configured label format falls back to "a4_pdf".
                        _shipmondoProp.LabelFormat = !string.IsNullOrEmpty(Landaro.Parameters.ShipmondoParameters.LabelFormat) ? Landaro.Parameters.ShipmondoParameters.LabelFormat : "a4_pdf";
                        _shipmondoProp.AutomaticSelectServicePoint = Landaro.Parameters.ShipmondoParameters.AutomaticSelectServicePoint;
                        _shipmondoProp.CarrierCode = Landaro.Parameters.ShipmondoParameters.CarrierCode;
                        _shipmondoProp.ProductCode = Landaro.Parameters.ShipmondoParameters.ProductCode;
                        _shipmondoProp.ServiceCodes = new List<string>();
                        _shipmondoProp.Reference = "";
                        _shipmondoProp.Contents = "";
                        // This assignment comes after the one that copies the configured value, so
                        // the shipment always asks for automatic service point selection.
                        _shipmondoProp.AutomaticSelectServicePoint = true;
                        _shipmondoProp.Print = Landaro.Parameters.ShipmondoParameters.Print;
                        _shipmondoProp.PrintAt = Landaro.Parameters.ShipmondoParameters.PrintAt;
                        Landaro.ThirdParty.Shipmondo.AddShipment _AddShipmondo = new Landaro.ThirdParty.Shipmondo.AddShipment();
                        _AddShipmondo.ThisShipment = _shipmondoProp;
                        _AddShipmondo.Text = "Opret en Forsendelse";
                        // A unique stamp goes into Tag, and the form opens as an MDI child of the
                        // main form in the top-left corner.
                        _AddShipmondo.Tag = Landaro.Utilities.tools.UnikFormStamp();
                        _AddShipmondo.MdiParent = Landaro.Utilities.GlobalVar.MainForm;
                        _AddShipmondo.StartPosition = FormStartPosition.Manual;
                        _AddShipmondo.Top = 0;
                        _AddShipmondo.Left = 0;
                        // When the form closes it disposes itself and clears the captured
                        // variable, so nothing else holds on to the closed form.
                        _AddShipmondo.FormClosed += (closeSender, closeE) =>
                        {
                            _AddShipmondo.Dispose();
                            _AddShipmondo = null;
                        };
                        // Runs before FormClosed, while DialogResult is still readable. OK and
                        // Cancel each produce a desktop alert text; any other result produces no
                        // alert.
                        _AddShipmondo.FormClosing += (closingsender, closinge) =>
                        {
                            string _shipmondoMessage = "";
                            if (_AddShipmondo.DialogResult == DialogResult.OK)
                            {
                                _shipmondoMessage = "Der er sendt en forsendelse til Shipmondo";
                                // Ændring for at Desktop Alert virker lidt bedre
                                this.Focus();
                            }
                            else if (_AddShipmondo.DialogResult == DialogResult.Cancel)
                            {
                                _shipmondoMessage = "Forsendelse blev ikke sendt til Shipmondo";
                            }

                            if (!string.IsNullOrEmpty(_shipmondoMessage))
                            {
                                // The alert names the sales order by its number, taken from the
                                // first header in _head_list.
                                Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Shipmondo", _shipmondoMessage, "Salgsordre " + _head_list[0].BilagsNr.ToString(), "Salgsordre" + _head_list[0].BilagsNr.ToString(), new Size(300, 200));
                            }
                        };
                        // Show is not modal, so the case ends at once and the result is handled
                        // only by the closing handlers above.
                        _AddShipmondo.Show();
                        break;
                    }
                case "ShipmondoList":
                    {
                        // Opens the shipment overview the same way as the add form: a unique Tag,
                        // an MDI child of the main form, placed top-left and not modal.
                        var _ListShipments = new Landaro.ThirdParty.Shipmondo.ListOfShipments();
                        _ListShipments.Text = "Oversigt over oprettet forsendelser";
                        _ListShipments.Tag = Landaro.Utilities.tools.UnikFormStamp();
                        _ListShipments.MdiParent = Landaro.Utilities.GlobalVar.MainForm;
                        _ListShipments.StartPosition = FormStartPosition.Manual;
                        _ListShipments.Top = 0;
                        _ListShipments.Left = 0;
                        _ListShipments.Show();
                        break;
                    }
            }
        }

        /// <summary>
        /// Removes the temporary line whenever the splitter's collapsed state is about to change,
        /// passing true as the argument.
        /// </summary>
        private void local_menu_splitter_CollapsedChanging(object sender, EventArgs e)
        {
            RemoveTmpLine(true);
        }

        private void local_menu_splitter_MouseEnter(object sender, EventArgs e)
        {
            // Widens the splitter to 15 while the mouse is over it, making it easier to grab;
            // leaving restores the width of 6.
            local_menu_splitter.Width = 15;
        }

        private void local_menu_splitter_MouseLeave(object sender, EventArgs e)
        {
            local_menu_splitter.Width = 6;
        }

        private void tbFakPostNr_Leave(object sender, EventArgs e)
        {
            // Fills the billing city from the postcode. An empty postcode leaves the city as it
            // is, and a non-empty one overwrites it with whatever the lookup returns.
            if (tbFakPostNr.Text != string.Empty)
            {
                tbFakBy.Text = Landaro.Functions.GlobalFunctionsFunc.GetCityByZipCode(tbFakPostNr.Text);
            }
        }

        private void tbLevPostNr_Leave(object sender, EventArgs e)
        {
            // Does the same lookup for the delivery address: an empty postcode keeps the current
            // city text.
            if (tbLevPostNr.Text != string.Empty)
            {
                tbLevBy.Text = Landaro.Functions.GlobalFunctionsFunc.GetCityByZipCode(tbLevPostNr.Text);
            }
        }
    }
}
