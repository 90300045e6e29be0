/*
 * Handles the purchase order line grid: it checks and stores an edited line before the grid
 * commits it, tracks the active cell and row, and recalculates and restyles the row after an
 * update. GridLines_AfterRowActivate sets the shared bsLineItem from BsDetailLines.Current and
 * captures OriginalProductNo and the batch and serie codes. GridLines_BeforeRowUpdate then uses
 * these values. It inspects the change tracker of PurchaseOrderContext to choose an added or a
 * modified path, writes inventory transactions through InventoryFunctions and
 * db_inven_transactions_func, and saves the context. Every handler except
 * GridLines_AfterCellUpdate does nothing when IsArchive is true.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {
        /// <summary>
        /// Runs before the grid commits an edited line. It reads header values from the active
        /// order row and the line type and product number from the active line row. It checks that
        /// a product line has a product number, then does the inventory and batch or serial work
        /// inside a try block. The handler never sets e.Cancel, so the row is committed whatever
        /// the outcome of the checks.
        /// </summary>
        private void GridLines_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            this.PurchaseOrderContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Added).ToList();
            this.PurchaseOrderContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Modified).ToList();
            // On an archived order nothing runs, not even the final check_total, save and
            // RemoveTmpLine calls.
            if (!IsArchive)
            {
                if (GridLines.ActiveRow != null)
                {
                    bool isValid = true;
                    int bilagsNo = 0;
                    int previousLineTypeNo = 0;
                    int lineTypeNo = 0;
                    decimal bruttoPrisPerStk = 0.00m;
                    string productNo = "";
                    string previousProductNo = "";
                    long identification_id = 0L;
                    int orderId = -1;
                    decimal quantity = 0.00m;
                    string customerNo = "";
                    string customerName = "";
                    string valuta = "";
                    decimal kurs = 0.00m;
                    PurchaseLineTypes lineType = default(PurchaseLineTypes);
                    PurchaseLineTypes previousLineType = default(PurchaseLineTypes);
                    UltraGridRow lineRow = GridLines.ActiveRow;
                    // The header values come from the active row of GridOrders, not from
                    // bsHeaderItem, and are passed on to InventoryFunctions as customer, currency
                    // and rate.
                    UltraGridRow orderRow = GridOrders.ActiveRow;
                    customerNo = orderRow.Cells["FakKundeNr"].Value.ToString();
                    customerName = orderRow.Cells["FakKundeNavn"].Value.ToString();
                    valuta = orderRow.Cells["Valuta"].Value.ToString();
                    // When the Kurs cell is null, kurs stays 0. When its text does not parse,
                    // TryParse also sets it to 0. Both cases fall through to the default below.
                    if (orderRow.Cells["Kurs"].Value != null)
                    {
                        decimal.TryParse(orderRow.Cells["Kurs"].Value.ToString(), out kurs);
                    }
                    // Any zero rate becomes 100.00. For example, an empty Kurs cell gives 0, and
                    // 100.00 is passed on.
                    if (kurs == 0.00m)
                    {
                        kurs = 100.00m;
                    }
                    int.TryParse(orderRow.Cells["id"].Value.ToString(), out orderId);
                    // bilagsNo stays 0 when the cell is null or unparsable; it is only used in the
                    // batch and serial dialog title.
                    if(orderRow.Cells["BilagsNr"].Value != null)
                    {
                        int.TryParse(orderRow.Cells["BilagsNr"].Value.ToString(), out bilagsNo);
                    }
                    lineTypeNo = 0;
                    // The type number from the grid cell is cast straight to PurchaseLineTypes,
                    // and an unparsable value gives member 0. On the added path this lineType is
                    // replaced by the value read from bsLineItem.
                    int.TryParse(lineRow.Cells["LinieType"].Value.ToString(), out lineTypeNo);
                    lineType = (PurchaseLineTypes)lineTypeNo;
                    productNo = "";
                    productNo = lineRow.Cells["VareNr"].Value.ToString();
                    this.PurchaseOrderContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Added).ToList();
                    this.PurchaseOrderContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Modified).ToList();
                    // A Varelinje line with an empty VareNr is marked invalid and skips the try
                    // block. UpdateProductPrice still runs for it, and so do the closing calls
                    // after the block.
                    if (lineType == PurchaseLineTypes.Varelinje)
                    {
                        if (productNo == "")
                        {
                            isValid = false;
                        }
                        UpdateProductPrice();
                    }
                    if (isValid)
                    {
                        try
                        {
                            // Both lists cover every entity tracked by PurchaseOrderContext, not
                            // just this line, and the two conditions reduce to State == Added and
                            // State == Modified. If any entity is added, the added path runs even
                            // when other entities are modified.
                            List<System.Data.Entity.Infrastructure.DbEntityEntry> addedEntries = PurchaseOrderContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Added).ToList();
                            List<System.Data.Entity.Infrastructure.DbEntityEntry> modifiedEntries = PurchaseOrderContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Modified).ToList();
                            bool hasAdded = false;
                            bool hasModified = false;
                            if (addedEntries.Count > 0)
                            {
                                hasAdded = true;
                            }
                            if (modifiedEntries.Count > 0)
                            {
                                hasModified = true;
                            }
                            // previousLineType starts as member 0 so that on the added path the
                            // deletion test below cannot match.
                            previousLineTypeNo = 0;
                            previousLineType = (PurchaseLineTypes)previousLineTypeNo;
                            // Added path. The line type is read again from bsLineItem, and only a
                            // Varelinje line creates inventory transactions. identification_id
                            // goes in as 0 by ref and takes back whatever id the call sets.
                            if (hasAdded)
                            {
                                lineTypeNo = 0;
                                int.TryParse(bsLineItem.LinieType.ToString(), out lineTypeNo);
                                lineType = (PurchaseLineTypes)lineTypeNo;
                                if (lineType == PurchaseLineTypes.Varelinje)
                                {
                                    using (db_conn db = new db_conn(this.Name))
                                    {
                                        identification_id = 0L;
                                        int ordreStatusId = 0;
                                        int.TryParse(Convert.ToString(bsHeaderItem.OrdreStatus_id), out ordreStatusId);
                                        // bruttoPrisPerStk is still 0.00 here, because nothing in
                                        // this method assigns it. OriginalProductNo is the product
                                        // number captured when the row was activated.
                                        InventoryFunctions.InvenTransactionsFromPurchaseOrderLines(bsLineItem, OriginalProductNo, this_order_processing, null, ordreStatusId, bruttoPrisPerStk, ref identification_id, customerNo, customerName, valuta, kurs, 0, db.da, db.cn, false);
                                    }
                                }
                                // A non-product line that was added keeps identification_id 0, so
                                // the entity ends with no transaction link. line_action is reset
                                // to 0 on both paths.
                                bsLineItem.identification_id = identification_id;
                                bsLineItem.line_action = 0;
                            }
                            else if (hasModified && !hasAdded)
                            {
                                // Modified path. The previous type comes from
                                // bsLineItem.LinieType, while lineType still holds the value
                                // parsed from the grid cell, and the two are compared below.
                                int.TryParse(bsLineItem.LinieType.ToString(), out previousLineTypeNo);
                                previousLineType = (PurchaseLineTypes)previousLineTypeNo;
                                identification_id = 0L;
                                // The existing link is read from the entity so that the call below
                                // and the deletion test work on the same transaction id.
                                long.TryParse(bsLineItem.identification_id.ToString(), out identification_id);
                                if (lineType == PurchaseLineTypes.Varelinje)
                                {
                                    previousProductNo = "";
                                    previousProductNo = bsLineItem.VareNr.ToString();
                                    using (db_conn db = new db_conn(this.Name))
                                    {
                                        // The transactions for the current id are loaded into
                                        // _dt_inven_transact before InventoryFunctions is called
                                        // with that id by ref.
                                        _dt_inven_transact = new DataTable();
                                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(db.da, identification_id);
                                        int ordreStatusId = 0;
                                        int.TryParse(Convert.ToString(bsHeaderItem.OrdreStatus_id), out ordreStatusId);
                                        InventoryFunctions.InvenTransactionsFromPurchaseOrderLines(bsLineItem, OriginalProductNo, this_order_processing, null, ordreStatusId, bruttoPrisPerStk, ref identification_id, customerNo, customerName, valuta, kurs, 0, db.da, db.cn, false);
                                    }
                                }
                                if (lineType != PurchaseLineTypes.Varelinje && previousLineType == PurchaseLineTypes.Varelinje && identification_id > 0L)
                                {
                                    previousProductNo = "";
                                    previousProductNo = bsLineItem.VareNr.ToString();
                                    using (db_conn db = new db_conn(this.Name))
                                    {
                                        _dt_inven_transact = new DataTable();
                                        _dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, db.da);
                                        _dt_inven_transact = new DataTable();
                                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_item_no(db.da, previousProductNo, "");
                                    }
                                    identification_id = 0L;
                                }
                                bsLineItem.identification_id = identification_id;
                                bsLineItem.line_action = 0;
                            }
                            // The context is saved after the inventory work and before the batch
                            // and serial step, which saves again only when that step changes
                            // something.
                            SavePurchaseOrderContext(false);
                            if (lineType == PurchaseLineTypes.Varelinje)
                            {
                                // quantity is taken from the entity's Antal. It is used only for
                                // the batch and serial dialog.
                                decimal.TryParse(bsLineItem.Antal.ToString(), out quantity);
                                // The batch and serial dialog opens only when three things hold:
                                // the license flag is set, the line was on the added path, and
                                // module_functions accepts the batch and serie codes captured in
                                // GridLines_AfterRowActivate.
                                if (LicenseUtils.BatchSerie)
                                {
                                    if (hasAdded)
                                    {
                                        bool useBatchSerie = false;
                                        if (module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.CreatePurchaseOrder, _item_batch_no_code, _item_serie_no_code))
                                        {
                                            useBatchSerie = true;
                                        }
                                        else
                                        {
                                            useBatchSerie = false;
                                        }
                                        if (useBatchSerie)
                                        {
                                            string serialNo = bsLineItem.serial_number.ToString();
                                            string batchNo = bsLineItem.batch_number.ToString();
                                            decimal item_qty = quantity;
                                            int no_of_batch_and_serie = 0;
                                            // The cast truncates toward zero, so an Antal of 3.7
                                            // asks for 3 entries, while item_qty passes the full
                                            // 3.7.
                                            no_of_batch_and_serie = (int)item_qty;
                                            batch_serie_no_create batch_serie_no_create = new batch_serie_no_create(productNo, batchNo, serialNo, no_of_batch_and_serie, item_qty, false, inven_batch_or_seriel_no_from.Purchase);
                                            // The dialog title gets the bilagsNo and the product
                                            // number appended, so a missing BilagsNr shows as 0.
                                            batch_serie_no_create.Text = batch_serie_no_create.Text + " KØB: " + bilagsNo.ToString() + " Vare: " + productNo;
                                            if (batch_serie_no_create.ShowDialog() == DialogResult.OK)
                                            {
                                                bool changed = false;
                                                string newSerialNo = "";
                                                string newBatchNo = "";
                                                // The first entry of the batch list becomes the
                                                // line's batch number. An empty result clears a
                                                // previous value and counts as a change.
                                                if (batch_serie_no_create._batch_no_list.Count()>0)
                                                {
                                                    if (batch_serie_no_create._batch_no_list[0] != "")
                                                    {
                                                        newBatchNo = batch_serie_no_create._batch_no_list[0];
                                                        if (newBatchNo != batchNo)
                                                        {
                                                            changed = true;
                                                        }
                                                    }
                                                    else if (batchNo != "")
                                                    {
                                                        newBatchNo = "";
                                                        changed = true;
                                                    }
                                                }
                                                else if (batchNo != "")
                                                {
                                                    newBatchNo = "";
                                                    changed = true;
                                                }
                                                // The serial list is joined into one string by
                                                // serie_no_list_to_string and compared with the
                                                // line's current text. Any difference, or an empty
                                                // list where the line had a value, counts as a
                                                // change.
                                                if (batch_serie_no_create._serie_no_list.Count()>0)
                                                {
                                                    newSerialNo = "";
                                                    newSerialNo = module_functions.serie_no_list_to_string(batch_serie_no_create._serie_no_list);
                                                    if (newSerialNo != serialNo)
                                                    {
                                                        changed = true;
                                                    }
                                                }
                                                else if (serialNo != "")
                                                {
                                                    newSerialNo = "";
                                                    changed = true;
                                                }
                                                // Only a real change writes the new numbers to both
                                                // the grid cells and bsLineItem, saves, and updates
                                                // the linked inventory transaction. When
                                                // identification_id is 0, as for a line that made no
                                                // transaction, only the line itself is saved.
                                                if (changed)
                                                {
                                                    using (db_conn db = new db_conn(this.Name))
                                                    {
                                                        GridLines.ActiveRow.Cells["serial_number"].Value = newSerialNo;
                                                        GridLines.ActiveRow.Cells["batch_number"].Value = newBatchNo ;
                                                        bsLineItem.serial_number = newSerialNo;
                                                        bsLineItem.batch_number = newBatchNo;
                                                        if (!IsArchive)
                                                        {
                                                            this.PurchaseOrderContext.SaveChanges();
                                                        }
                                                        SavePurchaseOrderContext(false);
                                                        if (identification_id > 0L)
                                                        {
                                                            db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(identification_id, newSerialNo, newBatchNo, db.cn);
                                                        }
                                                    }
                                                }
                                            }
                                            // The dialog is disposed whether or not it returned
                                            // OK.
                                            batch_serie_no_create.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception in the block shows this message and nothing else. The
                            // row update goes on, and the closing calls below still run.
                            LandaroMessageBox.Show("Fejl i linje", "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    // These three calls run for every non-archived update with an active line row,
                    // including invalid lines and lines whose block failed.
                    check_total();
                    SavePurchaseOrderContext(true);
                    RemoveTmpLine(false);
                }
            }
        }

        /// <summary>
        /// Records the newly active cell and its value as it was on activation, then adjusts the
        /// line type, loads the auto-complete source for VareNr, and may open the note dialog.
        /// </summary>
        private void GridLines_AfterCellActivate(object sender, EventArgs e)
        {
            if (!IsArchive)
            {
                // CurrentCell is cleared first so that a cell from an earlier activation is not
                // kept when no cell is active.
                CurrentCell = null;
                if (GridLines.ActiveCell != null)
                {
                    CurrentCell = GridLines.ActiveCell;
                    CurrentCellOrgValue = CurrentCell.Value;
                }
                if (CurrentCell.Value != null)
                {
                    if (CameFromCell != null)
                    {
                        // Leaving VareNr with an empty product number for any column other than
                        // LinieType resets a nonzero type to 0 in both the grid and the entity.
                        // The next test needs a non-empty VareNr, so at most one of the two fires.
                        if (string.IsNullOrEmpty(bsLineItem.VareNr) && bsLineItem.LinieType != 0 && CameFromCell.Column.Key == "VareNr" && CurrentCell.Column.Key != "LinieType")
                        {
                            GridLines.ActiveRow.Cells["LinieType"].Value = 0;
                            bsLineItem.LinieType = 0;
                        }
                        // A line with a product number but type 0 becomes type 1. For example,
                        // after typing a product number on a type 0 line and moving on, the line
                        // gets type 1.
                        if (!string.IsNullOrEmpty(bsLineItem.VareNr) && bsLineItem.LinieType == 0)
                        {
                            GridLines.ActiveRow.Cells["LinieType"].Value = 1;
                            bsLineItem.LinieType = 1;
                        }
                    }
                    // The lookup source follows the LinieType cell text, mapped back through the
                    // enum descriptions. Varelinje loads products and Finanslinje loads financial
                    // accounts. Any other type leaves Product_LineSearch as it was.
                    if (CurrentCell.Column.Key == "VareNr" && creditor_settings.buy_product_lines_auto_complete)
                    {
                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<PurchaseLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                        if (_FakturaLineTypes_now == PurchaseLineTypes.Varelinje)
                        {
                            Product_LineSearch.ProductSearchList = LineSearch.ProductLineSearch();
                            LineSearch.BindingComboDataColumns("products", Product_LineSearch);
                        }
                        else if (_FakturaLineTypes_now == PurchaseLineTypes.Finanslinje)
                        {
                            Product_LineSearch.FinancialAccountSearchList = LineSearch.FinancialAccountsLineSearch();
                            LineSearch.BindingComboDataColumns("Financial", Product_LineSearch);
                        }
                    }
                    // The note dialog opens only for type 0 lines when the setting is on. The
                    // column key is lower-cased first, so the match on betegnelse ignores case.
                    if (bsLineItem.LinieType == 0 && creditor_settings.ctrl_n_pop_up_automatic_text_line && CurrentCell != null && GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                    {
                        string text = CurrentCell.Column.Key.ToLower();
                        if (text == "betegnelse")
                        {
                            note_dialog_popup();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets bsLineItem for every other handler and recalculates the line. It also moves the
        /// active cell to LeveringsDato and captures OriginalProductNo. For lines whose type text
        /// is Vare or Finans, it fills the discount and total text boxes.
        /// </summary>
        private void GridLines_AfterRowActivate(object sender, EventArgs e)
        {
            if (!IsArchive)
            {
                bsLineItem = (PurchLine_TMP)BsDetailLines.Current;
                // Only a line with Id above 0 triggers a save here.
                if (bsLineItem.Id > 0)
                {
                    SavePurchaseOrderContext(false);
                }
                decimal discountPct = 0.00m;
                decimal discountAmount = 0.00m;
                decimal price = 0.00m;
                decimal quantity = 0.00m;
                CalculateLine(cal_line_approach.cal_when_row_change);
                GridLines.Selected.Rows.Clear();
                // Each activation moves the active cell to LeveringsDato, which in turn raises the
                // cell activation handling above.
                GridLines.ActiveCell = GridLines.DisplayLayout.ActiveRow.Cells["LeveringsDato"];
                // The product number at activation time is kept so that GridLines_BeforeRowUpdate
                // can pass the number the line had before editing.
                OriginalProductNo = GridLines.ActiveRow.Cells["VareNr"].Text;
                // The branch matches on the displayed cell text, not on the stored type number.
                if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    try
                    {
                        try
                        {
                            // A null or unparsable BatchNr or SnBnKode cell gives code 0. These
                            // codes decide the batch and serial check in
                            // GridLines_BeforeRowUpdate.
                            _item_batch_no_code = default(LagerBatch_SerieNrkoder);
                            int batchCode = 0;
                            if (GridLines.ActiveRow.Cells["BatchNr"].Value != null)
                            {
                                int.TryParse(GridLines.ActiveRow.Cells["BatchNr"].Value.ToString(), out batchCode);
                            }
                            _item_batch_no_code = (LagerBatch_SerieNrkoder)batchCode;
                            _item_serie_no_code = default(LagerBatch_SerieNrkoder);
                            int serieCode = 0;
                            if (GridLines.ActiveRow.Cells["SnBnKode"].Value != null)
                            {
                                int.TryParse(GridLines.ActiveRow.Cells["SnBnKode"].Value.ToString(), out serieCode);
                            }
                            _item_serie_no_code = (LagerBatch_SerieNrkoder)serieCode;
                            discountPct = 0.00m;
                            decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["RabatPct"].Value), out discountPct);
                            quantity = 0.00m;
                            decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Antal"].Value), out quantity);
                            price = 0.00m;
                            decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Pris"].Value), out price);
                            if (discountPct > 0M)
                            {
                                // The discount is quantity times price divided by 100 times the
                                // percent. For example, 4 × 25.00 / 100 × 10 = 10.00. With no
                                // positive percent, it stays 0.
                                discountAmount = quantity * price / 100M * discountPct;
                            }
                            // LineCellClicked works as a one-shot flag. The remark popup logic
                            // runs once and the flag is then cleared.
                            if (LineCellClicked)
                            {
                                using (db_conn db = new db_conn(this.Name))
                                {
                                    DataTable product = db_products_func.get_product_by_no(bsLineItem.VareNr, _product_active_if_not_active, db.da, db.cn);
                                    if (product.Rows.Count != 0)
                                    {
                                        // VisPopupBem that does not parse as a bool gives false,
                                        // which is passed on as showPopup.
                                        bool.TryParse(Convert.ToString(product.Rows[0]["VisPopupBem"]), out bool showPopup);
                                        ShowLineRemarkPopup(bsLineItem.VareNr, bsLineItem.Betegnelse, bsLineItem.remark, showPopup);
                                    }
                                }
                                LineCellClicked = false;
                            }
                        }
                        catch (Exception exception)
                        {
                            // The inner catch only logs, so the text boxes below are still filled
                            // with whatever was computed before the failure.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs GridLines_AfterRowActivate (#Vare)", exception, "");
                        }
                        tbLinjeRabatBelob.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                        // The total is the sum of the two line amount text boxes. If either does
                        // not convert to a decimal, the outer catch shows the discount and sets
                        // the total to 0,00.
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (Convert.ToDecimal(tbLinjeMomsPligtigBelob.Text) + Convert.ToDecimal(tbLinjeMomsBelob.Text)).ToString("#,##0.00"));
                    }
                    catch
                    {
                        tbLinjeRabatBelob.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = "0,00";
                    }
                }
                else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    // Finans lines compute the discount the same way but read no batch or serie
                    // codes and show no remark popup.
                    try
                    {
                        try
                        {
                            discountPct = 0.00m;
                            decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["RabatPct"].Value), out discountPct);
                            quantity = 0.00m;
                            decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Antal"].Value), out quantity);
                            price = 0.00m;
                            decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Pris"].Value), out price);
                            if (discountPct > 0M)
                            {
                                discountAmount = quantity * price / 100M * discountPct;
                            }
                        }
                        catch (Exception exception2)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs GridLines_AfterRowActivate (#Finans)", exception2, "");
                        }
                        tbLinjeRabatBelob.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (Convert.ToDecimal(tbLinjeMomsPligtigBelob.Text) + Convert.ToDecimal(tbLinjeMomsBelob.Text)).ToString("#,##0.00"));
                    }
                    catch
                    {
                        tbLinjeRabatBelob.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = "0,00";
                    }
                }
                else
                {
                    // For any other type text, discountAmount is still 0, so the boxes show a zero
                    // discount and a total of 0,00.
                    tbLinjeRabatBelob.Text = string.Format("{0:F2}", discountAmount.ToString("#,##0.00"));
                    tbLinjeTotalBelobInklMoms.Text = "0,00";
                }
            }
        }

        /// <summary>
        /// After a commit, this removes the temporary line, recalculates, limits the grid to single
        /// row selection, and colours the active row by its type and position.
        /// </summary>
        private void GridLines_AfterRowUpdate(object sender, RowEventArgs e)
        {
            if (!IsArchive)
            {
                RemoveTmpLine(false);
                CalculateLine(cal_line_approach.cal_when_row_change);
                GridLines.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
                int result = 0;
                try
                {
                    if (GridLines.ActiveRow != null)
                    {
                        int.TryParse(GridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out result);
                        // Type 0 lines get the GridStatus 4 styles. Other lines alternate by
                        // index: index 3 is odd and gets GridStatus 9 Light, and index 2 gets
                        // GridStatus 1.
                        if (result == 0)
                        {
                            GridLines.ActiveRow.Appearance.StyleResourceName = "GridStatus 4 Light";
                            GridLines.ActiveRow.Cells["LinieType"].Appearance.StyleResourceName = "GridStatus 4";
                        }
                        else if (GridLines.ActiveRow.Index % 2 != 0)
                        {
                            GridLines.ActiveRow.Appearance.StyleResourceName = "GridStatus 9 Light";
                            GridLines.ActiveRow.Cells["LinieType"].Appearance.StyleResourceName = "GridStatus 9 Light";
                        }
                        else
                        {
                            GridLines.ActiveRow.Appearance.StyleResourceName = "GridStatus 1";
                            GridLines.ActiveRow.Cells["LinieType"].Appearance.StyleResourceName = "GridStatus 1";
                        }
                    }
                }
                catch (Exception exception)
                {
                    // The log entry records the parsed type and the row index alongside the
                    // exception.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs GridLines_AfterRowEditTemplateClosed (#RowColor)", exception, "_linjeType: " + result.ToString() + Environment.NewLine + "GridLines.ActiveRow.Index: " + GridLines.ActiveRow.Index.ToString());
                }
            }
        }

        /// <summary>
        /// Passes the changed cell to AfterCellUpdate, with no IsArchive check in this handler.
        /// </summary>
        private void GridLines_AfterCellUpdate(object sender, CellEventArgs e)
        {
            AfterCellUpdate(e.Cell);
        }
    }
}
