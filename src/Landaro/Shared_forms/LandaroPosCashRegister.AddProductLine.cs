/*
 * Adds the item being entered as a new PosLine row and, when group-only price discounts are
 * switched on, reprices that row and earlier rows of the same discount group. After the insert,
 * the sign of the new row's quantity picks one of two mirrored branches, one for positive
 * quantities and one for negative ones. Each branch first asks
 * ItemCustDiscount.GetFromDiscountGroupOnly about the new row alone, which may split it into
 * several rows. When that leaves something undiscounted, it asks again with the row's quantity
 * summed with earlier unused rows of the group. Row indexes to reprice are collected in
 * dtbRowCountChange, and an apply pass rewrites and saves each listed row, using the lookup's
 * discountQty as the new unit price. Totals and the pay record are refreshed at the end.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Landaro.Functions;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class LandaroPosCashRegister : Form
    {

        /// <summary>
        /// The steps run in a fixed order: CalculateItem first, then a pay record is created if
        /// none exists, then InsertNewItem. The discount work and the refresh of totals, pay record
        /// and entry run only when InsertNewItem returns true, so a failed insert skips all of
        /// them.
        /// </summary>
        private void AddProductLine()
        {
            // Only tab index 1 does anything. On any other tab the call returns without calling
            // CalculateItem or touching PosLine.
            if (TabControlMain.SelectedTab.Index == 1)
            {
                // CalculateItem is called before MakePayKart and InsertNewItem, so it runs even
                // when the insert later fails.
                CalculateItem();

                // A pay record is made only while PosKart has no rows. The first successful entry
                // on an empty table creates it, and later entries reuse it.
                if (_dsPos.Tables["PosKart"].Rows.Count == 0)
                {
                    MakePayKart();
                }

                // All discount code below assumes the inserted line is the last PosLine row. It
                // reads quantity, group, flags and line number from Rows[Count - 1].
                if (InsertNewItem())
                {
                    
                    // All three switches must be true. If any is false, the method goes straight
                    // to the totals, pay record and ClearItem calls.
                    if (LicenseUtils.PriceDiscount && _UsePriceDiscount && _UsePriceDiscountGroupOnly)
                    {
                        // kontroll becomes true in two cases: the single-line lookup gives no
                        // discount, or a split leaves a remainder line. The combining pass runs
                        // only when it is true.
                        bool kontroll = false;
                        int discountGroup = -1;
                        // tmpQtySum is the running quantity handed to the combining lookups. The
                        // value -1 is a marker that the combining pass replaces with the last
                        // line's quantity before its first lookup.
                        decimal tmpQtySum = -1M;
                        // discountQty is filled by GetFromDiscountGroupOnly and is used as the
                        // discounted unit price. A row is repriced only when its ItemPrice is
                        // above it, and a value of zero or below counts as no discount.
                        decimal discountQty = 0M; 
                        decimal discountPrice = 0M; 
                        decimal postDiscountQty = 0M; 
                        // preDiscountQty is also filled by the lookup. When the new line qualifies
                        // and this value is positive, the line is cut into chunks.
                        decimal preDiscountQty = 0M;
                        bool isDiscountUsed = false;

                        // Holds PosLine row indexes in column IndexNo for the next apply pass. The
                        // same table is reused by the combining pass after being cleared.
                        System.Data.DataTable dtbRowCountChange = CreateTableToLineCounter();

                        DataRow dr;

                        // Taken before any line is added, so it keeps pointing at the inserted
                        // line. Every copy made during a split takes its values from that row.
                        int lastRowIndex = _dsPos.Tables["PosLine"].Rows.Count - 1;

                        Decimal dcmValue = 0M;
                        // A failed parse leaves dcmValue at 0. Zero matches neither the positive
                        // nor the negative branch, so no discount work is done for it.
                        Decimal.TryParse(_dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["ItemQuantity"].ToString(), out dcmValue);

                        if (dcmValue > 0) 
                        {

                        #region 

                         // A missing or unparsable group gives 0. Because TryParse also writes 0
                         // on failure, that value fails the > 0 tests for both the single-line
                         // lookup and the combining pass.
                         discountGroup = 0;

                        int.TryParse(_dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["DiscountGroupId"].ToString(), out discountGroup);

                        isDiscountUsed = false;
                        // A line already marked DiscountUsed is neither looked up alone nor
                        // combined. In that case kontroll stays false.
                        bool.TryParse(_dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["DiscountUsed"].ToString(), out isDiscountUsed);


                        if (discountGroup > 0 && dcmValue > 0 && !isDiscountUsed)
                        {
                             discountQty = 0M;
                             discountPrice = 0M;
                             postDiscountQty = 0M;
                             preDiscountQty = 0M;


                            #region
                            // The first lookup asks about the new line's quantity alone, for
                            // _debitorToFak, the discount group and GlobalVar.ActiveStdValuta. It
                            // fills all four ref values.
                            ItemCustDiscount.GetFromDiscountGroupOnly(
                                DebitorUtils.DebitorGetEntryDiscountGroupCode,
                                _debitorToFak,
                                dcmValue,
                                GlobalVar.ActiveStdValuta,
                                discountGroup,
                                ref discountQty,
                                ref discountPrice,
                                ref postDiscountQty,
                                ref preDiscountQty);
                            #endregion

                            #region 
                            // A positive discountQty means the line qualifies by itself. Otherwise
                            // the else branch sets kontroll so the combining pass can try the line
                            // together with earlier lines of the group.
                            if (discountQty > 0)
                            {
                               
                                // Worked example: quantity 7 with preDiscountQty 5 gives Qty1 = 2.
                                // The original line becomes 2, and the loop adds two lines of 2 (5
                                // → 3 → 1) and a final line of 1, giving 2 + 2 + 2 + 1 = 7. The
                                // three lines of 2 are listed for discount; the line of 1 is not.
                                if (preDiscountQty > 0)
                                {

                                    int lineNumber = 0;
                                    // New lines are numbered upward from this LineNumber, one per
                                    // loop pass.
                                    int.TryParse(_dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["LineNumber"].ToString(), out lineNumber);

                                    int tmpLineNumber = lineNumber;
                                    int rowIndexNo = _dsPos.Tables["PosLine"].Rows.Count - 1;

                                    // Qty1 is both the reduced quantity of the original line and
                                    // the size of every full chunk the loop copies.
                                    decimal Qty1 = dcmValue - preDiscountQty;
                                    _dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["ItemQuantity"] = Qty1;

                                    decimal price = 0M;
                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["ItemPrice"].ToString(), out price);
                                    // The amount is Qty1 × ItemPrice rounded to 2 decimals, halves
                                    // away from zero. For example, 3 × 9.99 = 29.97, which is
                                    // written to both ItemAmount and ItemAmountVal.
                                    decimal zamount = Math.Round((Qty1 * price), 2, MidpointRounding.AwayFromZero);
                                    _dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["ItemAmount"] = zamount;
                                    _dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["ItemAmountVal"] = zamount;

                                    _dsPos.Tables["PosLine"].EndInit();
                                    // AcceptChanges marks the reduced line as unchanged in the
                                    // DataSet before the copies are added and saved one by one.
                                    _dsPos.Tables["PosLine"].AcceptChanges();

                                    // The reduced original line is listed first, at its own index.
                                    dr = dtbRowCountChange.NewRow();
                                    dr["IndexNo"] = rowIndexNo;
                                    dtbRowCountChange.Rows.Add(dr);
                                    dtbRowCountChange.AcceptChanges();

                                    // Each pass does one of two things. If at least Qty1 remains,
                                    // it copies a full chunk of Qty1 and lists it. If fewer
                                    // remain, it adds one unlisted remainder line and sets
                                    // preDiscountQty to 0, which ends the loop.
                                    while (preDiscountQty > 0)
                                    {
                                        tmpLineNumber++;

                                        if(preDiscountQty >= Qty1)
                                        {
                                            preDiscountQty = preDiscountQty - Qty1;

                                            DataRow drInsert = _dsPos.Tables["PosLine"].NewRow();
                                            // ItemArray copies every column of the reduced
                                            // original row. LineNumber, ItemQuantity, DiscountUsed
                                            // and both amounts are then overwritten, while
                                            // ItemPrice, DiscountGroupId and the other columns
                                            // stay as on the original line.
                                            drInsert.ItemArray = _dsPos.Tables["PosLine"].Rows[lastRowIndex].ItemArray;

                                            drInsert["LineNumber"] = tmpLineNumber;
                                            drInsert["ItemQuantity"] = Qty1;
                                            drInsert["DiscountUsed"] = false;
                                           
                                            price = 0M;
                                            decimal.TryParse(drInsert["ItemPrice"].ToString(), out price);
                                            // Each chunk's amount is recomputed the same way as
                                            // the original line's, from its own quantity and the
                                            // copied ItemPrice.
                                            zamount = Math.Round((Qty1 * price), 2, MidpointRounding.AwayFromZero);
                                            drInsert["ItemAmount"] = zamount;
                                            drInsert["ItemAmountVal"] = zamount;

                                            _dsPos.Tables["PosLine"].Rows.Add(drInsert);

                                            // The grid's last row is made active and selected
                                            // before DoInsertUpdateCancel saves PosLine through
                                            // _bsPosLines.
                                            GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                                            GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;

                                            // Each copy is saved as soon as it is added, with one
                                            // save call per chunk.
                                            DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");

                                            // Rows.Add appends at the end, so the n-th copy sits
                                            // at the original index + n. The counter tracks that
                                            // index for the list.
                                            rowIndexNo = rowIndexNo + 1;
                                            dr = dtbRowCountChange.NewRow();
                                            dr["IndexNo"] = rowIndexNo;
                                            dtbRowCountChange.Rows.Add(dr);
                                            dtbRowCountChange.AcceptChanges();



                                        }
                                        else
                                        {
                                            // Execution gets here only when 0 < preDiscountQty <
                                            // Qty1, and that amount becomes one last line of its
                                            // own. An exact split needs no such line: quantity 6
                                            // with preDiscountQty 4 gives chunks of 2 (4 → 2 → 0),
                                            // and the loop stops at 0.
                                            if (preDiscountQty > 0)
                                            {
                                                DataRow drInsert = _dsPos.Tables["PosLine"].NewRow();
                                                drInsert.ItemArray = _dsPos.Tables["PosLine"].Rows[lastRowIndex].ItemArray;

                                                drInsert["LineNumber"] = tmpLineNumber;
                                                // The remainder line keeps its full price for now
                                                // and is not listed here.
                                                drInsert["ItemQuantity"] = preDiscountQty;
                                                drInsert["DiscountUsed"] = false;
                                                
                                                price = 0M;
                                                decimal.TryParse(drInsert["ItemPrice"].ToString(), out price);
                                                zamount = Math.Round((preDiscountQty * price), 2, MidpointRounding.AwayFromZero);
                                                drInsert["ItemAmount"] = zamount;
                                                drInsert["ItemAmountVal"] = zamount;

                                                _dsPos.Tables["PosLine"].Rows.Add(drInsert);

                                                GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                                                GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;

                                                DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");

                                                // Setting kontroll lets the combining pass try to
                                                // discount the remainder together with other lines
                                                // of the same group.
                                                kontroll = true;
                                                preDiscountQty = 0;
                                            }
                                            
                                        }

                                    }

                                }
                                else
                                {
                                    // With no preDiscountQty, the whole new line is listed at its
                                    // current index for the apply pass.
                                    dr = dtbRowCountChange.NewRow();
                                    dr["IndexNo"] = _dsPos.Tables["PosLine"].Rows.Count - 1;
                                    dtbRowCountChange.Rows.Add(dr);

                                    dtbRowCountChange.AcceptChanges();
                                }

                            }
                            else
                            {
                                // The line gives no discount on its own. The combining pass will
                                // retry with its quantity summed with other lines.
                                kontroll = true;
                            }
                            #endregion
                        }

                            #region 
                            // This apply pass reprices each listed row with discountQty as the new
                            // unit price. It does nothing unless a row was listed and discountQty
                            // is nonzero.
                            if (dtbRowCountChange.Rows.Count > 0 )
                            {
                                if (discountQty != 0)
                                {
                                    foreach (DataRow seciliSatir in dtbRowCountChange.Rows)
                                    {
                                        int rowIndex = -1;
                                        // An IndexNo that does not parse gives 0, which still
                                        // passes the >= 0 check and points at the first PosLine
                                        // row.
                                        int.TryParse(seciliSatir["IndexNo"].ToString(), out rowIndex);

                                        if (rowIndex >= 0)
                                        {
                                            decimal price = 0M;
                                            decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowIndex]["ItemPrice"].ToString(), out price);

                                            decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowIndex]["ItemDicountProcent"].ToString(), out discountPrice);

                                            Decimal rowQuantity = 0M;
                                            // The quantity is read from the row at apply time, so
                                            // split chunks are priced on their own reduced
                                            // quantities.
                                            Decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowIndex]["ItemQuantity"].ToString(), out rowQuantity);

                                            bool updatePos = false;

                                            try
                                            {

                                                // Rows whose price is at or below discountQty are
                                                // left untouched, and their DiscountUsed flag stays
                                                // false.
                                                if (price > discountQty)
                                                {

                                                    // Worked example: ItemPrice 10, discountQty 8 and
                                                    // quantity 3 give rate 0.8 and discountPrice 20 (a
                                                    // percent). The gross 30.00 loses round(30.00 / 100
                                                    // × 20, 2) = 6.00, leaving ItemAmount 24.00 and
                                                    // ItemDicountAmount 6.00.
                                                    Decimal rate = (discountQty / price);
                                                    discountPrice = 100M - (rate * 100M);

                                                    Decimal discountedAmount = 0M;
                                                    Decimal discountAmount = 0M;
                                                    discountedAmount = Math.Round((rowQuantity * price), 2, MidpointRounding.AwayFromZero);

                                                    if (discountPrice > 0)
                                                    {
                                                        discountAmount = Math.Round(((discountedAmount / 100) * discountPrice), 2, MidpointRounding.AwayFromZero);
                                                        discountedAmount = Math.Round((discountedAmount - discountAmount), 2, MidpointRounding.AwayFromZero);
                                                    }


                                                    // Once DiscountUsed is true, the row is skipped by
                                                    // later single-line checks and by the combining
                                                    // scans.
                                                    _dsPos.Tables["PosLine"].Rows[rowIndex]["DiscountUsed"] = true;
                                                    _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemDicountProcent"] = discountPrice;
                                                    _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemDicountAmount"] = discountAmount;
                                                    _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemAmount"] = discountedAmount;
                                                    _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemAmountVal"] = discountedAmount;
                                                    updatePos = true;

                                                }

                                            }
                                            catch 
                                            {
                                                // Any exception while computing or writing leaves
                                                // updatePos false, and the row is not saved. Columns
                                                // written before the exception keep their new values
                                                // in the DataSet.
                                                updatePos = false;
                                            }

                                            if (updatePos)
                                            {
                                                // The pending binding-source edit is ended and the
                                                // table accepted before DoUpdate is called for this
                                                // single row index with the column list
                                                // Id|LineNumber|Company.
                                                _bsPosLines.EndEdit();
                                                _dsPos.Tables["PosLine"].AcceptChanges();
                                                DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], rowIndex, 0, false, "Id|LineNumber|Company");
                                            }

                                        }
                                    }
                                }
                            }
                            // The list and all lookup outputs are reset before the combining pass.
                            // tmpQtySum returns to the -1 marker, so the pass seeds it from the
                            // last line's quantity.
                            dtbRowCountChange.Clear();
                            tmpQtySum = -1;
                            discountQty = 0;
                            discountPrice = 0;
                            postDiscountQty = 0;
                            preDiscountQty = 0;
                            #endregion


                            #region 
                            // The combining pass examines only the current last PosLine row,
                            // because every path through the while body ends in a break and
                            // dataRowIndex never changes. After a split, that row is the unlisted
                            // remainder line.
                            if (discountGroup > 0 & kontroll)
                            {
                                int dataRowIndex = _dsPos.Tables["PosLine"].Rows.Count - 1;
                                while (dataRowIndex >= 0)
                                {

                                    dcmValue = 0M;
                                    Decimal.TryParse(_dsPos.Tables["PosLine"].Rows[dataRowIndex]["ItemQuantity"].ToString(), out dcmValue);

                                    if (tmpQtySum <= -1.00M)
                                    {
                                        // tmpQtySum still holds the -1 marker here, so it takes
                                        // the last line's quantity.
                                        tmpQtySum = dcmValue;
                                    }

                                    isDiscountUsed = false;
                                    bool.TryParse(_dsPos.Tables["PosLine"].Rows[dataRowIndex]["DiscountUsed"].ToString(), out isDiscountUsed);
                                    // If the last line is already used or its quantity is not
                                    // positive, nothing is looked up and nothing is listed.
                                    if (tmpQtySum > 0 && !isDiscountUsed)
                                    {

                                        #region 
                                        // The last line is first re-checked alone. If it qualifies
                                        // with no preDiscountQty, it alone is listed and the pass
                                        // ends. If it qualifies with some preDiscountQty, the scan
                                        // starts from that quantity instead of the full line.
                                        ItemCustDiscount.GetFromDiscountGroupOnly(
                                            DebitorUtils.DebitorGetEntryDiscountGroupCode,
                                            _debitorToFak,
                                            tmpQtySum,
                                            GlobalVar.ActiveStdValuta,
                                            discountGroup,
                                            ref discountQty,
                                            ref discountPrice,
                                            ref postDiscountQty,
                                            ref preDiscountQty);
                                        #endregion


                                        if (discountQty > 0)
                                        {

                                            if (preDiscountQty == 0)
                                            {
                                                tmpQtySum = 0;
                                                dr = dtbRowCountChange.NewRow();
                                                dr["IndexNo"] = dataRowIndex;
                                                dtbRowCountChange.Rows.Add(dr);
                                                dtbRowCountChange.AcceptChanges();
                                                break;
                                            }
                                            else
                                            {
                                                // The scan below starts from the lookup's
                                                // preDiscountQty instead of the line's own quantity.
                                                tmpQtySum = preDiscountQty;
                                            }

                                        }

                                        // tmpQtySum can only drop to 0 or below after a lookup
                                        // changed it. In that case there is nothing left to
                                        // combine.
                                        if (tmpQtySum <= 0)
                                        {
                                            break;
                                        }

                                        // The price of the last combined lookup that gave a
                                        // discount, and how many rows were listed by then.
                                        decimal qualifiedQty = 0M; int qualifiedRows = 0;

                                        // The scan walks PosLine from the end backwards and skips
                                        // the last line itself. Once tmpQtySum drops to 0, the
                                        // remaining rows are passed over without lookups.
                                        for (int iii = _dsPos.Tables["PosLine"].Rows.Count - 1; iii >= 0; iii--)
                                        {

                                            if (iii != dataRowIndex & tmpQtySum > 0)
                                            {
                                                decimal sQty = 0;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[iii]["ItemQuantity"].ToString(), out sQty);

                                                int bac = 0;
                                                int.TryParse(_dsPos.Tables["PosLine"].Rows[iii]["DiscountGroupId"].ToString(), out bac);

                                                bool kic = false;
                                                bool.TryParse(_dsPos.Tables["PosLine"].Rows[iii]["DiscountUsed"].ToString(), out kic);

                                                // Only positive, unused rows of the same discount
                                                // group are summed. Worked example: the last line is
                                                // 2 and an earlier line is 1, and the lookup gives a
                                                // discount only from a total of 3. The lookup on 2
                                                // alone gives none. Adding 1 reaches 3, which
                                                // qualifies with preDiscountQty 0, so both indexes
                                                // are listed and tmpQtySum becomes 0.
                                                if (discountGroup == bac && sQty > 0 && !kic)
                                                {
                                                    tmpQtySum = tmpQtySum + sQty;

                                                    // The lookup leaves the price as it was when
                                                    // the sum does not qualify.
                                                    discountQty = 0M;
                                                    #region
                                                    ItemCustDiscount.GetFromDiscountGroupOnly(
                                                         DebitorUtils.DebitorGetEntryDiscountGroupCode,
                                                         _debitorToFak,
                                                         tmpQtySum,
                                                         GlobalVar.ActiveStdValuta,
                                                         discountGroup,
                                                         ref discountQty,
                                                         ref discountPrice,
                                                         ref postDiscountQty,
                                                         ref preDiscountQty);
                                                    #endregion

                                                    if (discountQty > 0)
                                                    {

                                                        bool fic = false;
                                                        bool.TryParse(_dsPos.Tables["PosLine"].Rows[dataRowIndex]["DiscountUsed"].ToString(), out fic);

                                                        if (!fic)
                                                        {
                                                            // A qualifying total lists the last line and the
                                                            // current row. If preDiscountQty is positive, the
                                                            // scan continues from it, and the next qualifying
                                                            // total lists the last line again. Because the apply
                                                            // pass recomputes from price and quantity, a
                                                            // repeated index gets the same values written twice.
                                                            dr = dtbRowCountChange.NewRow();
                                                            dr["IndexNo"] = dataRowIndex;
                                                            dtbRowCountChange.Rows.Add(dr);
                                                            dtbRowCountChange.AcceptChanges();

                                                            dr = dtbRowCountChange.NewRow();
                                                            dr["IndexNo"] = iii;
                                                            dtbRowCountChange.Rows.Add(dr);
                                                            dtbRowCountChange.AcceptChanges();

                                                            if (preDiscountQty > 0)
                                                            {
                                                                tmpQtySum = preDiscountQty;
                                                            }
                                                            else
                                                            {
                                                                tmpQtySum = 0;
                                                            }
                                                        }
                                                        // These are recorded after every qualifying lookup,
                                                        // so a later qualifying total replaces an earlier
                                                        // one. The row count includes every index listed so
                                                        // far, whether it qualified or not.
                                                        qualifiedQty = discountQty; qualifiedRows = dtbRowCountChange.Rows.Count;

                                                    }
                                                    else
                                                    {
                                                        // Rows that do not reach a discount yet are still
                                                        // listed. The apply pass below discounts them only
                                                        // if a later lookup of this scan returns a nonzero
                                                        // discountQty.
                                                        dr = dtbRowCountChange.NewRow();
                                                        dr["IndexNo"] = iii;
                                                        dtbRowCountChange.Rows.Add(dr);

                                                        dtbRowCountChange.AcceptChanges();
                                                    }
                                                }
                                            }
                                        }
                                        // Rows listed after the last lookup that gave a discount
                                        // did not reach one; the rest get that lookup's price.
                                        while (dtbRowCountChange.Rows.Count > qualifiedRows) dtbRowCountChange.Rows.RemoveAt(qualifiedRows);
                                        // When no lookup in the scan qualified, both values are 0.
                                        // The list is then emptied and the apply pass below does
                                        // nothing.
                                        discountQty = qualifiedQty;
                                        break;
                                    }
                                    break;
                                }
                            }

                            // Every listed row gets the discountQty of the last lookup that gave
                            // one, whichever lookup it was listed under.
                            if (dtbRowCountChange.Rows.Count > 0 )
                            {
                                    if (discountQty != 0)
                                    {
                                        // Rows repriced by the first apply pass are now marked
                                        // DiscountUsed. The scan skipped them, so they do not
                                        // appear in this list.
                                        foreach (DataRow seciliSatir in dtbRowCountChange.Rows)
                                        {
                                            int rowIndex = -1;
                                            int.TryParse(seciliSatir["IndexNo"].ToString(), out rowIndex);

                                            if (rowIndex >= 0)
                                            {
                                                decimal price = 0M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowIndex]["ItemPrice"].ToString(), out price);
                                                
                                                // The stored percentage is read here but recomputed
                                                // before any write.
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowIndex]["ItemDicountProcent"].ToString(), out discountPrice);

                                                Decimal rowQuantity = 0M;
                                                Decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowIndex]["ItemQuantity"].ToString(), out rowQuantity);

                                                bool updatePos = false;

                                                try
                                                {

                                                    if (price > discountQty)
                                                    {

                                                        // Rounding example: price 3.33, discountQty 3 and
                                                        // quantity 3 give discountPrice 9.9099…, gross 9.99,
                                                        // discountAmount 0.99 and ItemAmount 9.00, which is
                                                        // 3 × 3.00. discountPrice itself is written
                                                        // unrounded.
                                                        Decimal rate = (discountQty / price);
                                                        discountPrice = 100M - (rate * 100M);

                                                        Decimal discountedAmount = 0M;
                                                        Decimal discountAmount = 0M;
                                                        discountedAmount = Math.Round((rowQuantity * price), 2, MidpointRounding.AwayFromZero);

                                                        if (discountPrice > 0)
                                                        {
                                                            discountAmount = Math.Round(((discountedAmount / 100) * discountPrice), 2, MidpointRounding.AwayFromZero);
                                                            discountedAmount = Math.Round((discountedAmount - discountAmount), 2, MidpointRounding.AwayFromZero);
                                                        }


                                                        // The repriced row is marked used, so a later
                                                        // entry's scans leave it alone.
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["DiscountUsed"] = true;
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemDicountProcent"] = discountPrice;
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemDicountAmount"] = discountAmount;
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemAmount"] = discountedAmount;
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemAmountVal"] = discountedAmount;
                                                        updatePos = true;
                                                    }

                                                }
                                                catch 
                                                {
                                                    updatePos = false;
                                                }

                                                if (updatePos)
                                                {
                                                    _bsPosLines.EndEdit();
                                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                                    // Each repriced row is written immediately, with one
                                                    // DoUpdate call per listed index.
                                                    DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], rowIndex, 0, false, "Id|LineNumber|Company");
                                                }

                                            }
                                        }


                                    }

                                }

                            #endregion
                        #endregion
                        }
                        else if (dcmValue < 0) 
                        {
                            #region 
                            // In the negative branch, lookups are given positive quantities. Row
                            // quantities and amounts written here are negated back to keep the
                            // line's sign.
                            tmpQtySum = dcmValue;

                            discountGroup = 0;

                            // The group and used flag are read exactly as in the positive branch.
                            // The same rules apply: no group or an already used line means no
                            // lookup and no combining.
                            int.TryParse(_dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["DiscountGroupId"].ToString(), out discountGroup);

                            isDiscountUsed = false;
                            bool.TryParse(_dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["DiscountUsed"].ToString(), out isDiscountUsed);


                            if (discountGroup > 0 && dcmValue < 0 && !isDiscountUsed)
                            {
                                discountQty = 0M;
                                discountPrice = 0M;
                                postDiscountQty = 0M;
                                preDiscountQty = 0M;

                                // For example, -5 becomes 5 for the lookup.
                                tmpQtySum = tmpQtySum * -1;

                                #region
                                ItemCustDiscount.GetFromDiscountGroupOnly(
                                    DebitorUtils.DebitorGetEntryDiscountGroupCode,
                                    _debitorToFak,
                                    tmpQtySum,
                                    GlobalVar.ActiveStdValuta,
                                    discountGroup,
                                    ref discountQty,
                                    ref discountPrice,
                                    ref postDiscountQty,
                                    ref preDiscountQty);
                                #endregion

                                #region 
                                if (discountQty > 0)
                                {

                                    if (preDiscountQty > 0)
                                    {

                                        int lineNumber = 0;
                                        int.TryParse(_dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["LineNumber"].ToString(), out lineNumber);

                                        int tmpLineNumber = lineNumber;
                                        int rowIndexNo = _dsPos.Tables["PosLine"].Rows.Count - 1;

                                        // Worked example: quantity -5 with preDiscountQty 2 gives
                                        // tmpQtySum 5 and Qty1 = 3. The original line becomes -3
                                        // with amount -3 × price. The loop adds a line of -2
                                        // (since 2 < 3), which is not listed and sets kontroll.
                                        decimal Qty1 = tmpQtySum - preDiscountQty;
                                        _dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["ItemQuantity"] = Qty1 * -1;

                                        decimal price = 0M;
                                        decimal.TryParse(_dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["ItemPrice"].ToString(), out price);
                                        decimal zamount = Math.Round((Qty1 * -1 * price), 2, MidpointRounding.AwayFromZero);
                                        _dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["ItemAmount"] = zamount;
                                        _dsPos.Tables["PosLine"].Rows[_dsPos.Tables["PosLine"].Rows.Count - 1]["ItemAmountVal"] = zamount;

                                        // As in the positive branch, the reduced line is accepted
                                        // before the copies are added, and the copies start from
                                        // its negative quantity and amounts.
                                        _dsPos.Tables["PosLine"].EndInit();
                                        _dsPos.Tables["PosLine"].AcceptChanges();

                                        dr = dtbRowCountChange.NewRow();
                                        dr["IndexNo"] = rowIndexNo;
                                        dtbRowCountChange.Rows.Add(dr);
                                        dtbRowCountChange.AcceptChanges();

                                        // The loop counts in positive sizes. Each added line gets
                                        // Qty1 × -1 or preDiscountQty × -1, so its quantity and
                                        // amounts stay negative.
                                        while (preDiscountQty > 0)
                                        {
                                            tmpLineNumber++;

                                            if (preDiscountQty >= Qty1)
                                            {
                                                preDiscountQty = preDiscountQty - Qty1;

                                                DataRow drInsert = _dsPos.Tables["PosLine"].NewRow();
                                                drInsert.ItemArray = _dsPos.Tables["PosLine"].Rows[lastRowIndex].ItemArray;

                                                drInsert["LineNumber"] = tmpLineNumber;
                                                drInsert["ItemQuantity"] = Qty1 * -1;
                                                drInsert["DiscountUsed"] = false;

                                                price = 0M;
                                                decimal.TryParse(drInsert["ItemPrice"].ToString(), out price);
                                                // For example, Qty1 3 and price 9.99 give -29.97 in
                                                // both amount columns.
                                                zamount = Math.Round((Qty1 * -1 * price), 2, MidpointRounding.AwayFromZero);
                                                drInsert["ItemAmount"] = zamount;
                                                drInsert["ItemAmountVal"] = zamount;

                                                _dsPos.Tables["PosLine"].Rows.Add(drInsert);

                                                GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                                                GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;

                                                DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");

                                                // Copies are appended, so their indexes follow the
                                                // original line's index one by one.
                                                rowIndexNo = rowIndexNo + 1;
                                                dr = dtbRowCountChange.NewRow();
                                                dr["IndexNo"] = rowIndexNo;
                                                dtbRowCountChange.Rows.Add(dr);
                                                dtbRowCountChange.AcceptChanges();

                                            }
                                            else
                                            {
                                                if (preDiscountQty > 0)
                                                {
                                                    DataRow drInsert = _dsPos.Tables["PosLine"].NewRow();
                                                    drInsert.ItemArray = _dsPos.Tables["PosLine"].Rows[lastRowIndex].ItemArray;

                                                    drInsert["LineNumber"] = tmpLineNumber;
                                                    drInsert["ItemQuantity"] = preDiscountQty * -1;
                                                    drInsert["DiscountUsed"] = false;

                                                    price = 0M;
                                                    decimal.TryParse(drInsert["ItemPrice"].ToString(), out price);
                                                    zamount = Math.Round((preDiscountQty * -1 * price), 2, MidpointRounding.AwayFromZero);
                                                    drInsert["ItemAmount"] = zamount;
                                                    drInsert["ItemAmountVal"] = zamount;

                                                    _dsPos.Tables["PosLine"].Rows.Add(drInsert);

                                                    GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                                                    GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;

                                                    // The remainder line is saved like the others but
                                                    // left unlisted for the combining pass.
                                                    DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");

                                                    kontroll = true;
                                                    preDiscountQty = 0;
                                                }

                                            }

                                        }

                                    }
                                    else
                                    {
                                        // With no preDiscountQty, the whole negative line is
                                        // listed at its current index.
                                        dr = dtbRowCountChange.NewRow();
                                        dr["IndexNo"] = _dsPos.Tables["PosLine"].Rows.Count - 1;
                                        dtbRowCountChange.Rows.Add(dr);

                                        dtbRowCountChange.AcceptChanges();
                                    }

                                }
                                else
                                {
                                    // The negative line gives no discount alone. kontroll lets the
                                    // combining pass sum it with other negative lines of the
                                    // group.
                                    kontroll = true;
                                }
                                #endregion
                            }

                                #region 
                                // Same repricing as the positive pass, but with negative
                                // quantities. Example: price 10, discountQty 8 and quantity -3
                                // give discountPrice 20, gross -30.00, discountAmount round(-0.30
                                // × 20, 2) = -6.00 and ItemAmount -24.00.
                                if (dtbRowCountChange.Rows.Count > 0)
                                {
                                    if (discountQty != 0)
                                    {
                                        foreach (DataRow seciliSatir in dtbRowCountChange.Rows)
                                        {
                                            int rowIndex = -1;
                                            int.TryParse(seciliSatir["IndexNo"].ToString(), out rowIndex);

                                            if (rowIndex >= 0)
                                            {
                                                decimal price = 0M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowIndex]["ItemPrice"].ToString(), out price);

                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowIndex]["ItemDicountProcent"].ToString(), out discountPrice);

                                                Decimal rowQuantity = 0M;
                                                Decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowIndex]["ItemQuantity"].ToString(), out rowQuantity);

                                                bool updatePos = false;

                                                try
                                                {

                                                    // The test compares ItemPrice with discountQty, not
                                                    // with the negative quantity, so the sign of the
                                                    // line does not affect which rows are repriced.
                                                    if (price > discountQty)
                                                    {

                                                        Decimal rate = (discountQty / price);
                                                        discountPrice = 100M - (rate * 100M);

                                                        Decimal discountedAmount = 0M;
                                                        Decimal discountAmount = 0M;
                                                        discountedAmount = Math.Round((rowQuantity * price), 2, MidpointRounding.AwayFromZero);

                                                        if (discountPrice > 0)
                                                        {
                                                            discountAmount = Math.Round(((discountedAmount / 100) * discountPrice), 2, MidpointRounding.AwayFromZero);
                                                            discountedAmount = Math.Round((discountedAmount - discountAmount), 2, MidpointRounding.AwayFromZero);
                                                        }


                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["DiscountUsed"] = true;
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemDicountProcent"] = discountPrice;
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemDicountAmount"] = discountAmount;
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemAmount"] = discountedAmount;
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemAmountVal"] = discountedAmount;
                                                        updatePos = true;

                                                    }

                                                }
                                                catch
                                                {
                                                    updatePos = false;
                                                }

                                                if (updatePos)
                                                {
                                                    _bsPosLines.EndEdit();
                                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                                    // Each repriced negative row is written immediately
                                                    // through DoUpdate, as in the positive branch.
                                                    DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], rowIndex, 0, false, "Id|LineNumber|Company");
                                                }

                                            }
                                        }
                                    }
                                }
                                // The reset puts tmpQtySum back at the -1 marker for the negative
                                // combining pass.
                                dtbRowCountChange.Clear();
                                tmpQtySum = -1;
                                discountQty = 0;
                                discountPrice = 0;
                                postDiscountQty = 0;
                                preDiscountQty = 0;
                                #endregion


                                #region 
                                if (discountGroup > 0 & kontroll)
                                {
                                    // As in the positive pass, only the last PosLine row is
                                    // examined, because the body always breaks after its first
                                    // iteration.
                                    int dataRowIndex = _dsPos.Tables["PosLine"].Rows.Count - 1;
                                    while (dataRowIndex >= 0)
                                    {

                                        dcmValue = 0M;
                                        Decimal.TryParse(_dsPos.Tables["PosLine"].Rows[dataRowIndex]["ItemQuantity"].ToString(), out dcmValue);

                                        if (tmpQtySum <= -1.00M)
                                        {
                                            // The marker is replaced by the size of the last
                                            // line's quantity. For example, -2 becomes 2.
                                            tmpQtySum = dcmValue * -1;
                                        }

                                        isDiscountUsed = false;
                                        bool.TryParse(_dsPos.Tables["PosLine"].Rows[dataRowIndex]["DiscountUsed"].ToString(), out isDiscountUsed);
                                        if (tmpQtySum > 0 && !isDiscountUsed)
                                        {

                                            #region 
                                            // The last line is first checked alone. Qualifying
                                            // with preDiscountQty 0 lists it and ends the pass.
                                            ItemCustDiscount.GetFromDiscountGroupOnly(
                                                DebitorUtils.DebitorGetEntryDiscountGroupCode,
                                                _debitorToFak,
                                                tmpQtySum,
                                                GlobalVar.ActiveStdValuta,
                                                discountGroup,
                                                ref discountQty,
                                                ref discountPrice,
                                                ref postDiscountQty,
                                                ref preDiscountQty);
                                            #endregion


                                            if (discountQty > 0)
                                            {

                                                if (preDiscountQty == 0)
                                                {
                                                    tmpQtySum = 0;
                                                    dr = dtbRowCountChange.NewRow();
                                                    dr["IndexNo"] = dataRowIndex;
                                                    dtbRowCountChange.Rows.Add(dr);
                                                    dtbRowCountChange.AcceptChanges();
                                                    break;
                                                }
                                                else
                                                {
                                                    // With a positive preDiscountQty, tmpQtySum becomes
                                                    // negative here, so the scan below is skipped and
                                                    // nothing is listed.
                                                    tmpQtySum = preDiscountQty * -1;
                                                }

                                            }

                                            if (tmpQtySum > 0)
                                            {
                                                // Same backward scan as the positive branch, with
                                                // three differences. Only negative rows of the group
                                                // are summed, as sizes. discountQty is not reset
                                                // before each lookup. Rows that do not reach a
                                                // discount are not listed.
                                                for (int iii = _dsPos.Tables["PosLine"].Rows.Count - 1; iii >= 0; iii--)
                                                {

                                                    if (iii != dataRowIndex & tmpQtySum > 0)
                                                    {
                                                        decimal sQty = 0;
                                                        decimal.TryParse(_dsPos.Tables["PosLine"].Rows[iii]["ItemQuantity"].ToString(), out sQty);

                                                        int bac = 0;
                                                        int.TryParse(_dsPos.Tables["PosLine"].Rows[iii]["DiscountGroupId"].ToString(), out bac);

                                                        bool kic = false;
                                                        bool.TryParse(_dsPos.Tables["PosLine"].Rows[iii]["DiscountUsed"].ToString(), out kic);

                                                        if (discountGroup == bac && sQty < 0 && !kic)
                                                        {
                                                            // Worked example: the last line is -2 and an earlier
                                                            // line is -1, and the lookup gives a discount only
                                                            // from 3. The sum 2 + 1 = 3 qualifies, both indexes
                                                            // are listed, and tmpQtySum becomes 0.
                                                            tmpQtySum = tmpQtySum + (sQty * -1);

                                                            #region
                                                            ItemCustDiscount.GetFromDiscountGroupOnly(
                                                                 DebitorUtils.DebitorGetEntryDiscountGroupCode,
                                                                 _debitorToFak,
                                                                 tmpQtySum,
                                                                 GlobalVar.ActiveStdValuta,
                                                                 discountGroup,
                                                                 ref discountQty,
                                                                 ref discountPrice,
                                                                 ref postDiscountQty,
                                                                 ref preDiscountQty);
                                                            #endregion

                                                            if (discountQty > 0)
                                                            {

                                                                bool fic = false;
                                                                bool.TryParse(_dsPos.Tables["PosLine"].Rows[dataRowIndex]["DiscountUsed"].ToString(), out fic);

                                                                if (!fic)
                                                                {
                                                                    dr = dtbRowCountChange.NewRow();
                                                                    dr["IndexNo"] = dataRowIndex;
                                                                    dtbRowCountChange.Rows.Add(dr);
                                                                    dtbRowCountChange.AcceptChanges();

                                                                    dr = dtbRowCountChange.NewRow();
                                                                    dr["IndexNo"] = iii;
                                                                    dtbRowCountChange.Rows.Add(dr);
                                                                    dtbRowCountChange.AcceptChanges();

                                                                    if (preDiscountQty > 0)
                                                                    {
                                                                        // After a qualifying total with an unused last line,
                                                                        // tmpQtySum is set to 0 or a negative value. The
                                                                        // scan's tmpQtySum > 0 check then stops any further
                                                                        // rows from being added or looked up.
                                                                        tmpQtySum = preDiscountQty * -1;
                                                                    }
                                                                    else
                                                                    {
                                                                        tmpQtySum = 0;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // When the last line is already marked used, only
                                                                    // the scanned row is listed and tmpQtySum is left as
                                                                    // it was.
                                                                    dr = dtbRowCountChange.NewRow();
                                                                    dr["IndexNo"] = iii;
                                                                    dtbRowCountChange.Rows.Add(dr);
                                                                    dtbRowCountChange.AcceptChanges();
                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                        break;
                                    }


                                }

                                // discountQty here is whatever the most recent lookup left. For a
                                // listed pair that is the lookup that qualified it, because no
                                // further lookup runs once tmpQtySum drops to 0 or below.
                                if (dtbRowCountChange.Rows.Count > 0)
                                {
                                    if (discountQty != 0)
                                    {
                                        foreach (DataRow seciliSatir in dtbRowCountChange.Rows)
                                        {
                                            int rowIndex = -1;
                                            int.TryParse(seciliSatir["IndexNo"].ToString(), out rowIndex);

                                            if (rowIndex >= 0)
                                            {
                                                decimal price = 0M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowIndex]["ItemPrice"].ToString(), out price);

                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowIndex]["ItemDicountProcent"].ToString(), out discountPrice);

                                                Decimal rowQuantity = 0M;
                                                Decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowIndex]["ItemQuantity"].ToString(), out rowQuantity);

                                                bool updatePos = false;

                                                try
                                                {

                                                    if (price > discountQty)
                                                    {

                                                        // Negative example with rounding: price 3.33,
                                                        // discountQty 3 and quantity -3 give gross -9.99,
                                                        // discountAmount -0.99 and ItemAmount -9.00.
                                                        Decimal rate = (discountQty / price);
                                                        discountPrice = 100M - (rate * 100M);

                                                        Decimal discountedAmount = 0M;
                                                        Decimal discountAmount = 0M;
                                                        discountedAmount = Math.Round((rowQuantity * price), 2, MidpointRounding.AwayFromZero);

                                                        if (discountPrice > 0)
                                                        {
                                                            discountAmount = Math.Round(((discountedAmount / 100) * discountPrice), 2, MidpointRounding.AwayFromZero);
                                                            discountedAmount = Math.Round((discountedAmount - discountAmount), 2, MidpointRounding.AwayFromZero);
                                                        }


                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["DiscountUsed"] = true;
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemDicountProcent"] = discountPrice;
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemDicountAmount"] = discountAmount;
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemAmount"] = discountedAmount;
                                                        _dsPos.Tables["PosLine"].Rows[rowIndex]["ItemAmountVal"] = discountedAmount;
                                                        updatePos = true;
                                                    }

                                                }
                                                catch
                                                {
                                                    updatePos = false;
                                                }

                                                // A row listed more than once is repriced with the
                                                // same values and written once per listing.
                                                if (updatePos)
                                                {
                                                    _bsPosLines.EndEdit();
                                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                                    DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], rowIndex, 0, false, "Id|LineNumber|Company");
                                                }

                                            }
                                        }


                                    }

                                }

                                #endregion
                            #endregion
                        }

                    }

                    // These calls run after every discount write, so anything they read from
                    // PosLine already holds the repriced amounts. They also run when discounts are
                    // switched off, but only after a successful insert.
                    UpdateFormTotal();
                    UpdatePayKart(0);
                    
                    // ClearItem is called last, after totals and the pay record are refreshed.
                    ClearItem();
                }

            }

        }

    }
}
