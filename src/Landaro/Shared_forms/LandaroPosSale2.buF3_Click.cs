/*
 * Click handler that, when the tab at index 1 is selected, inserts the current item and, if
 * group-only price discounts are switched on, re-prices the newest PosLine row against its
 * discount group. A sale or return row that GetFromDiscountGroupOnly says must be split is cut
 * into copies, and the row positions to discount are gathered in the scratch table dtRowIndex. An
 * apply pass then turns fromDiscAmount into a percent and rewrites and saves each recorded row.
 * When a remainder was left or the row got no discount alone, a combining pass pools it with other
 * unused rows of the same group and applies again. Totals, the pay cart and the entry fields are
 * refreshed last.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class LandaroPosSale2 : Form
    {
        /// <summary>
        /// Every step after the tab check depends on InsertNewItem returning true; when it returns
        /// false, the form totals, the pay cart and the item fields are left as they were.
        /// </summary>
        private void buF3_Click(object sender, EventArgs e)
        {
            // Returns at once unless the tab at index 1 is selected, so on any other tab the key
            // does nothing, not even the CalculateItem call.
            if (TabControlMain.SelectedTab.Index != 1) return;

            CalculateItem();

            // MakePayKart runs only while PosKart has no rows, so it runs for the first item and
            // not again as long as PosKart holds rows.
            if (_dsPos.Tables["PosKart"].Rows.Count == 0) MakePayKart();

            if (InsertNewItem())
            {
                // Group-only discounting needs all three switches: the PriceDiscount license flag
                // plus the form's _UsePriceDiscount and _UsePriceDiscountGroupOnly. With any one
                // of them off, the inserted row keeps its plain price and the code goes straight
                // to the totals.
                if (Landaro.Utilities.LicenseUtils.PriceDiscount && _UsePriceDiscount && _UsePriceDiscountGroupOnly)
                {
                    // Set when the newest row could not be fully discounted on its own, either
                    // because a smaller remainder copy was split off or because the lookup
                    // returned no discount amount; it turns on the combining pass that pools
                    // quantities across rows.
                    var bDoException = false;

                    // Stays -1 only when the quantity is zero; both branches set it to 0 before
                    // parsing, so a missing or unparsable group id counts as no group.
                    var discountGroupId = -1;
                    // Quantity carried through the combining pass; it is set to -1 further down as
                    // a marker that no quantity has been taken yet.
                    decimal remainQty = (decimal)0.00;
                    bool groupDiscFound = false;
                    // Scratch table of PosLine row positions in the column IndexNo. The split step
                    // and the combining pass add positions, the apply passes read them, and it is
                    // cleared between the first apply pass and the combining pass so positions
                    // already applied are not applied again.
                    var dtRowIndex = CreateTableToLineCounter();
                    // These four receive the ref outputs of GetFromDiscountGroupOnly and each call
                    // overwrites them. fromDiscAmount is later compared with ItemPrice and used as
                    // the discounted unit price, and fromDiscQty is the quantity to split off or
                    // carry into the search.
                    decimal fromDiscAmount = (decimal)0.00;
                    decimal percentDisc = (decimal)0.00;
                    decimal fromDiscGroupId = (decimal)0.00;
                    decimal fromDiscQty = (decimal)0.00;

                    // The first phase looks only at the last row of PosLine.
                    var findRowIndex = _dsPos.Tables["PosLine"].Rows.Count - 1;
                    var itemqty = (decimal)0.00;
                    // A quantity that fails to parse stays 0, and a quantity of exactly 0 matches
                    // neither the sale branch nor the return branch, so no discount work is done
                    // for it.
                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[findRowIndex]["ItemQuantity"].ToString(), out itemqty);

                    // Positive quantities take the sale path; the else branch repeats the same
                    // steps for negative quantities with the signs flipped.
                    if (itemqty > 0)
                    {
                        discountGroupId = 0;
                        int.TryParse(_dsPos.Tables["PosLine"].Rows[findRowIndex]["DiscountGroupId"].ToString(),
                            out discountGroupId);
                        // A missing or unparsable DiscountUsed reads as false, so such a row is
                        // treated as not yet discounted.
                        groupDiscFound = false; bool.TryParse(_dsPos.Tables["PosLine"].Rows[findRowIndex]["DiscountUsed"].ToString(), out groupDiscFound);

                        // A lookup is made only for a row in a real group (id above 0) that is not
                        // yet marked as discounted; the itemqty test repeats the outer check.
                        if (discountGroupId > 0 & itemqty > 0 & !groupDiscFound)
                        {
                            fromDiscAmount = (decimal)0.00; percentDisc = (decimal)0.00; fromDiscGroupId = 0; fromDiscQty = (decimal)0.00;

                            // Asks for the group discount at the full row quantity. A
                            // fromDiscAmount above 0 means a discount applies, and a fromDiscQty
                            // above 0 means part of the quantity has to be split into separate
                            // rows.
                            Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, itemqty, Utilities.GlobalVar.ActiveStdValuta, discountGroupId, ref fromDiscAmount, ref percentDisc, ref fromDiscGroupId, ref fromDiscQty);
                            if (fromDiscAmount > (decimal)0.00)
                            {
                                // Split case: the original row keeps givenQty, copies of givenQty
                                // are appended while fromDiscQty still covers a full chunk, and
                                // any smaller rest goes on a final copy that is not recorded for
                                // discounting.
                                if (fromDiscQty > 0)
                                {
                                    var currentLineCounter = 0;

                                    int.TryParse(
                                        _dsPos.Tables["PosLine"].Rows[findRowIndex]["LineNumber"].ToString(),
                                        out currentLineCounter);
                                    // foundLine counts LineNumber values for the copies, starting
                                    // after the original row's number, and foundRow counts their
                                    // row positions from the original row, because the copies are
                                    // appended after it.
                                    var foundLine = currentLineCounter;

                                    var foundRow = findRowIndex;

                                    decimal toCalculteQty = itemqty;

                                    // Worked example: itemqty 7 and fromDiscQty 5 give givenQty 2,
                                    // so the row is cut to 2. The loop then appends copies of 2
                                    // and 2 while fromDiscQty goes 5 to 3 to 1, and a last copy of
                                    // 1, for 2+2+2+1 = 7 in total.
                                    decimal givenQty = (toCalculteQty - fromDiscQty);
                                    // The original row is rewritten to givenQty and its amount is
                                    // recomputed as quantity times ItemPrice, rounded to 2
                                    // decimals with midpoints away from zero; at price 12.50 and
                                    // givenQty 2 that gives 25.00, written to both ItemAmount and
                                    // ItemAmountVal.
                                    _dsPos.Tables["PosLine"].Rows[findRowIndex]["ItemQuantity"] = givenQty;
                                    decimal itemSalesPrice = (decimal)0.00;
                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[findRowIndex]["ItemPrice"].ToString(), out itemSalesPrice);
                                    var itemSalesAmount = Math.Round(d: givenQty * itemSalesPrice, decimals: 2, mode: MidpointRounding.AwayFromZero);
                                    _dsPos.Tables["PosLine"].Rows[findRowIndex]["ItemAmount"] = itemSalesAmount;
                                    _dsPos.Tables["PosLine"].Rows[findRowIndex]["ItemAmountVal"] = itemSalesAmount;
                                    _dsPos.Tables["PosLine"].EndInit();
                                    // AcceptChanges commits these edits, so the row's RowState
                                    // returns to Unchanged before any copies are added.
                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                    // The shortened original row is recorded for the apply pass.
                                    var dtNewRow = dtRowIndex.NewRow();
                                    dtNewRow["IndexNo"] = findRowIndex;
                                    dtRowIndex.Rows.Add(dtNewRow);
                                    dtRowIndex.AcceptChanges();
                                    // Each iteration either takes a full givenQty chunk out of
                                    // fromDiscQty or, when less than givenQty is left, puts the
                                    // rest on one last copy and sets fromDiscQty to 0, which ends
                                    // the loop.
                                    while (fromDiscQty > (decimal)0.00)
                                    {
                                        foundLine++;

                                        if (fromDiscQty >= givenQty)
                                        {
                                            fromDiscQty = fromDiscQty - givenQty;
                                            DataRow newrow = _dsPos.Tables["PosLine"].NewRow();
                                            // The copy starts from every value of the original
                                            // row, so price, group and the other columns carry
                                            // over; LineNumber, quantity, DiscountUsed and the
                                            // amounts are then overwritten.
                                            newrow.ItemArray = _dsPos.Tables["PosLine"].Rows[findRowIndex].ItemArray;
                                            newrow["LineNumber"] = foundLine;
                                            newrow["ItemQuantity"] = givenQty;
                                            // DiscountUsed starts false on each copy; the apply
                                            // pass sets it to true on the rows it re-prices, and
                                            // the combining pass only picks rows where it is still
                                            // false.
                                            newrow["DiscountUsed"] = false;
                                            itemSalesPrice = (decimal)0.00;
                                            decimal.TryParse(newrow["ItemPrice"].ToString(), out itemSalesPrice);
                                            itemSalesAmount =
                                                Math.Round(d: givenQty
                                                                  * itemSalesPrice,
                                                    decimals: 2,
                                                    mode: MidpointRounding.AwayFromZero);
                                            newrow["ItemAmount"] = itemSalesAmount;
                                            newrow["ItemAmountVal"] = itemSalesAmount;
                                            _dsPos.Tables["PosLine"].Rows.Add(newrow);
                                            // Each copy is passed to DoInsertUpdateCancel with
                                            // "Save" as soon as it is added, after the last grid
                                            // row has been made active and selected.
                                            GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                                            GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;
                                            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos,
                                                "PosLine", 0, false, "Id");

                                            // A full chunk is treated like the original row: its
                                            // position, one past the previous one, goes into
                                            // dtRowIndex so that it is discounted too.
                                            foundRow++;
                                            dtNewRow = dtRowIndex.NewRow();
                                            dtNewRow["IndexNo"] = foundRow;
                                            dtRowIndex.Rows.Add(dtNewRow);
                                            dtRowIndex.AcceptChanges();
                                        }
                                        else
                                        {
                                            // The rest chunk is smaller than givenQty, so it is
                                            // saved but not recorded. bDoException hands it to the
                                            // combining pass, which can pool it with other rows of
                                            // the group; in the example above this is the copy of
                                            // 1.
                                            if (fromDiscQty > (decimal)0.00)
                                            {
                                                DataRow newrow = _dsPos.Tables["PosLine"].NewRow();
                                                newrow.ItemArray = _dsPos.Tables["PosLine"].Rows[findRowIndex].ItemArray;
                                                newrow["LineNumber"] = foundLine;
                                                newrow["ItemQuantity"] = fromDiscQty;
                                                newrow["DiscountUsed"] = false;
                                                itemSalesPrice = (decimal)0.00;
                                                decimal.TryParse(newrow["ItemPrice"].ToString(), out itemSalesPrice);
                                                itemSalesAmount =
                                                    Math.Round(d: fromDiscQty
                                                                      * itemSalesPrice,
                                                        decimals: 2,
                                                        mode: MidpointRounding.AwayFromZero);
                                                newrow["ItemAmount"] = itemSalesAmount;
                                                newrow["ItemAmountVal"] = itemSalesAmount;
                                                _dsPos.Tables["PosLine"].Rows.Add(newrow);
                                                GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                                                GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;
                                                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save",
                                                    _bsPosLines, _dsPos, "PosLine", 0, false, "Id");

                                                bDoException = true;
                                                fromDiscQty = (decimal)0.00;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A fromDiscQty of 0 or below means the whole quantity
                                    // qualifies, so the row is recorded as it is, with no split.
                                    var dtNewRow = dtRowIndex.NewRow();
                                    dtNewRow["IndexNo"] = findRowIndex;
                                    dtRowIndex.Rows.Add(dtNewRow);
                                    dtRowIndex.AcceptChanges();
                                }
                            }
                            else
                            {
                                // There is no discount for this quantity on its own; the row is
                                // left untouched and the combining pass will try adding other
                                // rows' quantities.
                                bDoException = true;
                            }
                        }

                        // First apply pass. It runs only when positions were recorded and the last
                        // lookup gave a non-zero amount, and each recorded row is re-priced from
                        // its own ItemPrice and ItemQuantity.
                        if ((dtRowIndex.Rows.Count > 0) & (fromDiscAmount != (decimal)0.00))
                        {
                            foreach (DataRow dr in dtRowIndex.Rows)
                            {
                                int findRowNr = -1;
                                int.TryParse(dr["IndexNo"].ToString(), out findRowNr);
                                // A position that does not parse stays -1 and is skipped.
                                if (findRowNr >= 0)
                                {
                                    decimal itemprice = (decimal)0.00;
                                    decimal.TryParse(
                                        _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemPrice"].ToString(),
                                        out itemprice);
                                    decimal.TryParse(
                                        _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemDicountProcent"].ToString(),
                                        out percentDisc);
                                    itemqty = (decimal)0.00;
                                    decimal.TryParse(
                                        _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemQuantity"].ToString(),
                                        out itemqty);

                                    bool addOk = false;
                                    try
                                    {
                                        // Only rows priced above fromDiscAmount change, and since
                                        // fromDiscAmount is above 0 here, this also keeps
                                        // itemprice above 0 for the division. Example: ItemPrice
                                        // 50 and fromDiscAmount 40 give prosent 0.8 and
                                        // percentDisc 20.
                                        if (itemprice > fromDiscAmount)
                                        {
                                            var prosent = fromDiscAmount / itemprice;
                                            percentDisc = 100 - (prosent * 100);

                                            // Continuing the example with quantity 2: calcAmount
                                            // is 100.00, periDiscAmount is 100 / 100 * 20 = 20.00,
                                            // and the row amount becomes 80.00, which is 40 per
                                            // unit, the amount the lookup returned.
                                            var calcAmount = Math.Round(d: itemqty * itemprice,
                                                decimals: 2,
                                                mode: MidpointRounding.AwayFromZero);

                                            var periDiscAmount = (decimal)0.00;
                                            if (percentDisc > (decimal)0.00)
                                            {
                                                periDiscAmount = Math.Round(d: calcAmount / 100 * percentDisc,
                                                    decimals: 2, mode: MidpointRounding.AwayFromZero);
                                                calcAmount = Math.Round(d: calcAmount - periDiscAmount, decimals: 2,
                                                    mode: MidpointRounding.AwayFromZero);
                                            }

                                            // The row gets its percent, discount amount and net
                                            // amounts and is marked as used, which keeps the
                                            // combining pass from picking it again.
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["DiscountUsed"] = true;
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemDicountProcent"] =
                                                percentDisc;
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemDicountAmount"] =
                                                periDiscAmount;
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemAmount"] = calcAmount;
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemAmountVal"] = calcAmount;
                                            addOk = true;
                                        }
                                    }
                                    catch { addOk = false; }

                                    // Only a row that was re-priced is written back: the binding
                                    // source edit is ended, the table changes are accepted, and
                                    // DoUpdate is called for that row position with the field list
                                    // Id|LineNumber|Company.
                                    if (addOk)
                                    {
                                        _bsPosLines.EndEdit();
                                        _dsPos.Tables["PosLine"].AcceptChanges();
                                        ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], findRowNr,
                                            0, false,
                                            "Id|LineNumber|Company");
                                    }
                                }
                            }
                        }

                        // Resets for the combining pass. remainQty -1 marks that no quantity has
                        // been taken yet, and zeroing fromDiscAmount means the second apply pass
                        // is skipped unless a lookup below finds a discount.
                        dtRowIndex.Clear();
                        remainQty = (decimal)-1.00;
                        fromDiscAmount = (decimal)0.00;
                        percentDisc = (decimal)0.00;
                        fromDiscGroupId = 0;
                        fromDiscQty = (decimal)0.00;
                        // Combining pass, entered only for a grouped row flagged by bDoException.
                        // It starts from the last row of PosLine and tries to reach a discount by
                        // adding the quantities of other unused, positive-quantity rows of the
                        // same group.
                        if (discountGroupId > 0 && bDoException)
                        {
                            int counter = _dsPos.Tables["PosLine"].Rows.Count - 1;
                            // The loop body ends in an unconditional break, so it runs at most
                            // once; the breaks inside it only leave early.
                            while (counter >= 0)
                            {
                                itemqty = (decimal)0.00;
                                decimal.TryParse(
                                    _dsPos.Tables["PosLine"].Rows[counter]["ItemQuantity"].ToString(),
                                    out itemqty);

                                // On this single pass the -1 marker is still set, so remainQty
                                // takes the last row's quantity.
                                if (remainQty <= (decimal)-1.00) remainQty = itemqty;

                                groupDiscFound = false;
                                bool.TryParse(
                                    _dsPos.Tables["PosLine"].Rows[counter]["DiscountUsed"].ToString(),
                                    out groupDiscFound);

                                // Stops when that row has no positive quantity or is already
                                // marked as discounted.
                                if (!(remainQty > (decimal)0.00) || groupDiscFound) break;

                                Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, remainQty,
                                    Utilities.GlobalVar.ActiveStdValuta, discountGroupId, ref fromDiscAmount,
                                    ref percentDisc, ref fromDiscGroupId, ref fromDiscQty);
                                // With an amount and a fromDiscQty of 0, the last row's quantity
                                // fully qualifies, so only that row is recorded and the pass ends.
                                // A non-zero fromDiscQty becomes the carried quantity. Without an
                                // amount, remainQty keeps the row's own quantity.
                                if (fromDiscAmount > (decimal)0.00)
                                {
                                    if (fromDiscQty == (decimal)0.00)
                                    {
                                        remainQty = (decimal)0.00;
                                        DataRow newRow = dtRowIndex.NewRow();
                                        newRow["IndexNo"] = counter;
                                        dtRowIndex.Rows.Add(newRow);
                                        dtRowIndex.AcceptChanges();
                                        break;
                                    }
                                    else
                                    {
                                        remainQty = fromDiscQty;
                                    }
                                }
                                // The search runs only with a positive carried quantity.
                                if (!(remainQty > (decimal)0.00)) break;

                                // Walks the other rows from last to first, skipping the starting
                                // row and, once remainQty has dropped to 0, every row after that.
                                for (int counterb = _dsPos.Tables["PosLine"].Rows.Count - 1; counterb >= 0; counterb--)
                                {
                                    if (counterb == counter) continue;

                                    if (!(remainQty > (decimal)0.00)) continue;

                                    var itemqty2 = (decimal)0.00;
                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[counterb]["ItemQuantity"].ToString(),
                                        out itemqty2);
                                    int _discountGroupId2 = 0;
                                    int.TryParse(_dsPos.Tables["PosLine"].Rows[counterb]["DiscountGroupId"].ToString(),
                                        out _discountGroupId2);
                                    var disUsesd2 = false;
                                    bool.TryParse(_dsPos.Tables["PosLine"].Rows[counterb]["DiscountUsed"].ToString(),
                                        out disUsesd2);
                                    // A candidate must share the group id, have a positive
                                    // quantity and not be marked as used.
                                    if (discountGroupId == _discountGroupId2 & itemqty2 > (decimal)0.00 & disUsesd2 == false)
                                    {
                                        // The candidate's quantity is added to the carried
                                        // quantity and the lookup is repeated at the sum; for
                                        // example, a carried 1 and a candidate of 2 are looked up
                                        // as 3.
                                        remainQty = remainQty + itemqty2;
                                        Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak,
                                            remainQty, Utilities.GlobalVar.ActiveStdValuta, discountGroupId,
                                            ref fromDiscAmount, ref percentDisc, ref fromDiscGroupId, ref fromDiscQty);
                                        // When the sum earns a discount and the starting row is
                                        // still unused, both positions are recorded, and remainQty
                                        // becomes fromDiscQty or 0; a 0 makes the loop skip every
                                        // further candidate. The starting row can be recorded more
                                        // than once this way.
                                        if (fromDiscAmount > (decimal)0.00)
                                        {
                                            bool discUsed = false;
                                            bool.TryParse(
                                                _dsPos.Tables["PosLine"].Rows[counter]["DiscountUsed"].ToString(),
                                                out discUsed);
                                            if (!discUsed)
                                            {
                                                DataRow newRow = dtRowIndex.NewRow();
                                                newRow["IndexNo"] = counter;
                                                dtRowIndex.Rows.Add(newRow);
                                                dtRowIndex.AcceptChanges();

                                                DataRow newRow2 = dtRowIndex.NewRow();
                                                newRow2["IndexNo"] = counterb;
                                                dtRowIndex.Rows.Add(newRow2);
                                                dtRowIndex.AcceptChanges();

                                                if (fromDiscQty > (decimal)0.00)
                                                {
                                                    remainQty = fromDiscQty;
                                                }
                                                else
                                                {
                                                    remainQty = (decimal)0.00;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With no discount at the summed quantity, only the
                                            // candidate's position is recorded and remainQty keeps
                                            // the sum for the next candidate; whether anything is
                                            // applied later depends on fromDiscAmount from the
                                            // last lookup made.
                                            DataRow newRow2 = dtRowIndex.NewRow();
                                            newRow2["IndexNo"] = counterb;
                                            dtRowIndex.Rows.Add(newRow2);
                                            dtRowIndex.AcceptChanges();
                                        }
                                    }
                                }
                                break;
                            }
                        }

                        // Second apply pass, with the same re-pricing as the first. fromDiscAmount
                        // is whatever the last lookup in the combining pass returned, and a row
                        // recorded twice ends with the same values, because each visit recomputes
                        // them from price and quantity.
                        if ((dtRowIndex.Rows.Count > 0) & (fromDiscAmount != (decimal)0.00))
                        {
                            foreach (DataRow dr in dtRowIndex.Rows)
                            {
                                int findRowNr = -1;
                                int.TryParse(dr["IndexNo"].ToString(), out findRowNr);
                                if (findRowNr >= 0)
                                {
                                    decimal itemprice = (decimal)0.00;
                                    decimal.TryParse(
                                        _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemPrice"].ToString(),
                                        out itemprice);
                                    decimal.TryParse(
                                        _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemDicountProcent"].ToString(),
                                        out percentDisc);
                                    itemqty = (decimal)0.00;
                                    decimal.TryParse(
                                        _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemQuantity"].ToString(),
                                        out itemqty);

                                    bool addOk = false;
                                    try
                                    {
                                        // As in the first pass, a row is re-priced only when its
                                        // ItemPrice is above that amount.
                                        if (itemprice > fromDiscAmount)
                                        {
                                            var prosent = fromDiscAmount / itemprice;
                                            percentDisc = 100 - (prosent * 100);

                                            var calcAmount = Math.Round(d: itemqty * itemprice,
                                                decimals: 2,
                                                mode: MidpointRounding.AwayFromZero);

                                            var periDiscAmount = (decimal)0.00;
                                            if (percentDisc > (decimal)0.00)
                                            {
                                                periDiscAmount = Math.Round(d: calcAmount / 100 * percentDisc,
                                                    decimals: 2, mode: MidpointRounding.AwayFromZero);
                                                calcAmount = Math.Round(d: calcAmount - periDiscAmount, decimals: 2,
                                                    mode: MidpointRounding.AwayFromZero);
                                            }

                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["DiscountUsed"] = true;
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemDicountProcent"] =
                                                percentDisc;
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemDicountAmount"] =
                                                periDiscAmount;
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemAmount"] = calcAmount;
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemAmountVal"] = calcAmount;
                                            addOk = true;
                                        }
                                    }
                                    catch { addOk = false; }

                                    if (addOk)
                                    {
                                        _bsPosLines.EndEdit();
                                        _dsPos.Tables["PosLine"].AcceptChanges();
                                        ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], findRowNr,
                                            0, false,
                                            "Id|LineNumber|Company");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Return path: a negative quantity runs the same split, apply and
                        // combining steps, with the quantity negated for the lookups and negated
                        // back when it is written to rows.
                        if (itemqty < (decimal)0)
                        {
                            remainQty = itemqty;
                            discountGroupId = 0;
                            int.TryParse(_dsPos.Tables["PosLine"].Rows[findRowIndex]["DiscountGroupId"].ToString(),
                                out discountGroupId);
                            groupDiscFound = false; bool.TryParse(_dsPos.Tables["PosLine"].Rows[findRowIndex]["DiscountUsed"].ToString(), out groupDiscFound);

                            if (discountGroupId > 0 & itemqty < (decimal)0.00 & !groupDiscFound)
                            {
                                fromDiscAmount = (decimal)0.00; percentDisc = (decimal)0.00; fromDiscGroupId = (decimal)0.00; fromDiscQty = (decimal)0.00;
                                // The lookup gets a positive quantity, so itemqty -7 becomes
                                // remainQty 7.
                                remainQty = remainQty * -1;

                                Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, remainQty, Utilities.GlobalVar.ActiveStdValuta, discountGroupId, ref fromDiscAmount, ref percentDisc, ref fromDiscGroupId, ref fromDiscQty);
                                if (fromDiscAmount > (decimal)0.00)
                                {
                                    if (fromDiscQty > 0)
                                    {
                                        var currentLineCounter = 0;

                                        int.TryParse(
                                            _dsPos.Tables["PosLine"].Rows[findRowIndex]["LineNumber"].ToString(),
                                            out currentLineCounter);
                                        var foundLine = currentLineCounter;

                                        var foundRow = findRowIndex;

                                        decimal toCalculteQty = itemqty;

                                        // givenQty is worked out on positive numbers: itemqty -7
                                        // and fromDiscQty 5 give givenQty 2, the row becomes -2,
                                        // and the copies are -2, -2 and a last -1.
                                        decimal givenQty = ((toCalculteQty * -1) - fromDiscQty);
                                        _dsPos.Tables["PosLine"].Rows[findRowIndex]["ItemQuantity"] =
                                            givenQty * -1;
                                        decimal itemSalesPrice = (decimal)0.00;
                                        decimal.TryParse(
                                            _dsPos.Tables["PosLine"].Rows[findRowIndex]["ItemPrice"].ToString(),
                                            out itemSalesPrice);
                                        // Amounts stay negative: quantity -2 at price 12.50 gives
                                        // -25.00.
                                        var itemSalesAmount =
                                            Math.Round(d: givenQty * -1
                                                              * itemSalesPrice,
                                                decimals: 2,
                                                mode: MidpointRounding.AwayFromZero);
                                        _dsPos.Tables["PosLine"].Rows[findRowIndex]["ItemAmount"] = itemSalesAmount;
                                        _dsPos.Tables["PosLine"].Rows[findRowIndex]["ItemAmountVal"] =
                                            itemSalesAmount;
                                        _dsPos.Tables["PosLine"].EndInit();
                                        _dsPos.Tables["PosLine"].AcceptChanges();
                                        var dtNewRow = dtRowIndex.NewRow();
                                        dtNewRow["IndexNo"] = findRowIndex;
                                        dtRowIndex.Rows.Add(dtNewRow);
                                        dtRowIndex.AcceptChanges();
                                        // Same chunking as the sale loop; the quantities and
                                        // amounts written to the copies are negated.
                                        while (fromDiscQty > (decimal)0.00)
                                        {
                                            foundLine++;

                                            if (fromDiscQty >= givenQty)
                                            {
                                                fromDiscQty = fromDiscQty -
                                                              givenQty;
                                                DataRow newrow = _dsPos.Tables["PosLine"].NewRow();
                                                newrow.ItemArray = _dsPos.Tables["PosLine"].Rows[findRowIndex].ItemArray;
                                                newrow["LineNumber"] = foundLine;
                                                newrow["ItemQuantity"] = givenQty * -1;
                                                newrow["DiscountUsed"] = false;
                                                itemSalesPrice = (decimal)0.00;
                                                decimal.TryParse(newrow["ItemPrice"].ToString(), out itemSalesPrice);
                                                itemSalesAmount =
                                                    Math.Round(d: givenQty * (decimal)-1.00
                                                                      * itemSalesPrice,
                                                        decimals: 2,
                                                        mode: MidpointRounding.AwayFromZero);
                                                newrow["ItemAmount"] = itemSalesAmount;
                                                newrow["ItemAmountVal"] = itemSalesAmount;
                                                _dsPos.Tables["PosLine"].Rows.Add(newrow);
                                                GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                                                GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;
                                                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines,
                                                    _dsPos, "PosLine", 0, false, "Id");

                                                foundRow++;
                                                dtNewRow = dtRowIndex.NewRow();
                                                dtNewRow["IndexNo"] = foundRow;
                                                dtRowIndex.Rows.Add(dtNewRow);
                                                dtRowIndex.AcceptChanges();
                                            }
                                            else
                                            {
                                                if (fromDiscQty > (decimal)0.00)
                                                {
                                                    DataRow newrow = _dsPos.Tables["PosLine"].NewRow();
                                                    newrow.ItemArray = _dsPos.Tables["PosLine"].Rows[findRowIndex].ItemArray;
                                                    newrow["LineNumber"] = foundLine;
                                                    newrow["ItemQuantity"] = fromDiscQty * -1;
                                                    newrow["DiscountUsed"] = false;
                                                    itemSalesPrice = (decimal)0.00;
                                                    decimal.TryParse(newrow["ItemPrice"].ToString(), out itemSalesPrice);
                                                    itemSalesAmount =
                                                        Math.Round(d: fromDiscQty *
                                                                          (decimal)-1.00
                                                                          * itemSalesPrice,
                                                            decimals: 2,
                                                            mode: MidpointRounding.AwayFromZero);
                                                    newrow["ItemAmount"] = itemSalesAmount;
                                                    newrow["ItemAmountVal"] = itemSalesAmount;
                                                    _dsPos.Tables["PosLine"].Rows.Add(newrow);
                                                    GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                                                    GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;
                                                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save",
                                                        _bsPosLines, _dsPos, "PosLine", 0, false, "Id");

                                                    // In the example, the -1 rest copy is not recorded
                                                    // and sets bDoException, as on the sale side.
                                                    bDoException = true;
                                                    fromDiscQty = (decimal)0.00;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        DataRow dtNewRow = dtRowIndex.NewRow();
                                        dtNewRow["IndexNo"] = findRowIndex;
                                        dtRowIndex.Rows.Add(dtNewRow);
                                        dtRowIndex.AcceptChanges();
                                    }
                                }
                                else
                                {
                                    // There is no discount for the returned quantity on its own,
                                    // so the work passes to the combining pass.
                                    bDoException = true;
                                }
                            }

                            if ((dtRowIndex.Rows.Count > 0) & (fromDiscAmount != (decimal)0.00))
                            {
                                foreach (DataRow dr in dtRowIndex.Rows)
                                {
                                    int findRowNr = -1;
                                    int.TryParse(dr["IndexNo"].ToString(), out findRowNr);
                                    if (findRowNr >= 0)
                                    {
                                        decimal itemprice = (decimal)0.00;
                                        decimal.TryParse(
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemPrice"].ToString(),
                                            out itemprice);
                                        decimal.TryParse(
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemDicountProcent"].ToString(),
                                            out percentDisc);
                                        itemqty = (decimal)0.00;
                                        decimal.TryParse(
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemQuantity"].ToString(),
                                            out itemqty);

                                        bool addOk = false;
                                        try
                                        {
                                            if (itemprice > fromDiscAmount)
                                            {
                                                var prosent = fromDiscAmount / itemprice;
                                                percentDisc = 100 - (prosent * 100);

                                                // For a return row the sums are negative: quantity
                                                // -2 at price 50 gives calcAmount -100.00; with
                                                // percentDisc 20, periDiscAmount is -20.00 and the
                                                // net amount is -100 - (-20) = -80.00, so
                                                // ItemDicountAmount is stored as a negative value
                                                // too.
                                                var calcAmount = Math.Round(d: itemqty * itemprice,
                                                    decimals: 2,
                                                    mode: MidpointRounding.AwayFromZero);

                                                var periDiscAmount = (decimal)0.00;
                                                if (percentDisc > (decimal)0.00)
                                                {
                                                    periDiscAmount = Math.Round(d: calcAmount / 100 * percentDisc,
                                                        decimals: 2, mode: MidpointRounding.AwayFromZero);
                                                    calcAmount = Math.Round(d: calcAmount - periDiscAmount,
                                                        decimals: 2, mode: MidpointRounding.AwayFromZero);
                                                }

                                                _dsPos.Tables["PosLine"].Rows[findRowNr]["DiscountUsed"] = true;
                                                _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemDicountProcent"] =
                                                    percentDisc;
                                                _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemDicountAmount"] =
                                                    periDiscAmount;
                                                _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemAmount"] = calcAmount;
                                                _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemAmountVal"] =
                                                    calcAmount;
                                                addOk = true;
                                            }
                                        }
                                        catch { addOk = false; }

                                        if (addOk)
                                        {
                                            _bsPosLines.EndEdit();
                                            _dsPos.Tables["PosLine"].AcceptChanges();
                                            ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], findRowNr,
                                                0, false,
                                                "Id|LineNumber|Company");
                                        }
                                    }
                                }
                            }

                            // The same reset as on the sale side, before the return-side combining
                            // pass.
                            dtRowIndex.Clear();
                            remainQty = (decimal)-1.00;
                            fromDiscAmount = (decimal)0.00;
                            percentDisc = (decimal)0.00;
                            fromDiscGroupId = 0;
                            fromDiscQty = (decimal)0.00;
                            // Entered only for a grouped row flagged by bDoException; as on the
                            // sale side, the loop body runs at most once.
                            if (discountGroupId > 0 & bDoException)
                            {
                                int counter = _dsPos.Tables["PosLine"].Rows.Count - 1;
                                while (counter >= 0)
                                {
                                    itemqty = (decimal)0.00;
                                    decimal.TryParse(
                                        _dsPos.Tables["PosLine"].Rows[counter]["ItemQuantity"].ToString(),
                                        out itemqty);

                                    // The marker makes remainQty the last row's quantity negated,
                                    // so -1 becomes 1.
                                    if (remainQty <= (decimal)-1.00) remainQty = itemqty * -1;

                                    groupDiscFound = false;
                                    bool.TryParse(
                                        _dsPos.Tables["PosLine"].Rows[counter]["DiscountUsed"].ToString(),
                                        out groupDiscFound);

                                    // A last row holding a sale gives a negative remainQty here
                                    // and ends the pass, as does a row already marked as
                                    // discounted.
                                    if (!(remainQty > (decimal)0.00) || groupDiscFound) break;

                                    Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, remainQty,
                                        Utilities.GlobalVar.ActiveStdValuta, discountGroupId, ref fromDiscAmount,
                                        ref percentDisc, ref fromDiscGroupId, ref fromDiscQty);
                                    if (fromDiscAmount > (decimal)0.00)
                                    {
                                        if (fromDiscQty == (decimal)0.00)
                                        {
                                            remainQty = (decimal)0.00;
                                            DataRow newRow = dtRowIndex.NewRow();
                                            newRow["IndexNo"] = counter;
                                            dtRowIndex.Rows.Add(newRow);
                                            dtRowIndex.AcceptChanges();
                                            break;
                                        }
                                        else
                                        {
                                            // fromDiscQty is taken as it is here, as in the sale
                                            // pass, so remainQty stays positive and the check on
                                            // the next line lets the pass go on.
                                            remainQty = fromDiscQty;
                                        }
                                    }
                                    if (!(remainQty > (decimal)0.00)) break;

                                    for (int counterb = _dsPos.Tables["PosLine"].Rows.Count - 1;
                                        counterb >= 0;
                                        counterb--)
                                    {
                                        if (counterb == counter) continue;
                                        if (!(remainQty > (decimal)0.00)) continue;

                                        var itemqty2 = (decimal)0.00;
                                        decimal.TryParse(
                                            _dsPos.Tables["PosLine"].Rows[counterb]["ItemQuantity"].ToString(),
                                            out itemqty2);
                                        int _discountGroupId2 = 0;
                                        int.TryParse(
                                            _dsPos.Tables["PosLine"].Rows[counterb]["DiscountGroupId"].ToString(),
                                            out _discountGroupId2);
                                        var disUsesd2 = false;
                                        bool.TryParse(
                                            _dsPos.Tables["PosLine"].Rows[counterb]["DiscountUsed"].ToString(),
                                            out disUsesd2);
                                        // Only returned rows (negative quantity) of the same group
                                        // that are still unused are pooled, and their quantity is
                                        // added as a positive amount; for example, a carried 1
                                        // plus a -2 row gives 3.
                                        if (discountGroupId == _discountGroupId2 & itemqty2 < (decimal)0.00 &
                                            disUsesd2 == false)
                                        {
                                            remainQty = remainQty + (itemqty2 * -1);
                                            Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak,
                                                remainQty,
                                                Utilities.GlobalVar.ActiveStdValuta, discountGroupId, ref fromDiscAmount,
                                                ref percentDisc, ref fromDiscGroupId, ref fromDiscQty);
                                            if (fromDiscAmount > (decimal)0.00)
                                            {
                                                bool discUsed = false;
                                                bool.TryParse(
                                                    _dsPos.Tables["PosLine"].Rows[counter]["DiscountUsed"].ToString(),
                                                    out discUsed);
                                                // When the pooled quantity earns a discount and the
                                                // starting row is unused, both positions are
                                                // recorded and remainQty becomes fromDiscQty or 0.
                                                // Unlike the sale side, no position is recorded when
                                                // the lookup returns no amount.
                                                if (!discUsed)
                                                {
                                                    DataRow newRow = dtRowIndex.NewRow();
                                                    newRow["IndexNo"] = counter;
                                                    dtRowIndex.Rows.Add(newRow);
                                                    dtRowIndex.AcceptChanges();

                                                    DataRow newRow2 = dtRowIndex.NewRow();
                                                    newRow2["IndexNo"] = counterb;
                                                    dtRowIndex.Rows.Add(newRow2);
                                                    dtRowIndex.AcceptChanges();

                                                    if (fromDiscQty > (decimal)0.00)
                                                    {
                                                        remainQty = fromDiscQty;
                                                    }
                                                    else
                                                    {
                                                        remainQty = (decimal)0.00;
                                                    }
                                                }
                                                else
                                                {
                                                    DataRow newRow2 = dtRowIndex.NewRow();
                                                    newRow2["IndexNo"] = counterb;
                                                    dtRowIndex.Rows.Add(newRow2);
                                                    dtRowIndex.AcceptChanges();
                                                }
                                            }
                                        }
                                    }
                                    break;
                                }
                            }

                            // Second return-side apply pass, using the amount from the last lookup
                            // above.
                            if ((dtRowIndex.Rows.Count > 0) & (fromDiscAmount != (decimal)0.00))
                            {
                                foreach (DataRow dr in dtRowIndex.Rows)
                                {
                                    int findRowNr = -1;
                                    int.TryParse(dr["IndexNo"].ToString(), out findRowNr);
                                    if (findRowNr >= 0)
                                    {
                                        decimal itemprice = (decimal)0.00;
                                        decimal.TryParse(
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemPrice"].ToString(),
                                            out itemprice);
                                        decimal.TryParse(
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemDicountProcent"].ToString(),
                                            out percentDisc);
                                        itemqty = (decimal)0.00;
                                        decimal.TryParse(
                                            _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemQuantity"].ToString(),
                                            out itemqty);

                                        bool addOk = false;
                                        try
                                        {
                                            if (itemprice > fromDiscAmount)
                                            {
                                                var prosent = fromDiscAmount / itemprice;
                                                percentDisc = 100 - (prosent * 100);

                                                var calcAmount = Math.Round(d: itemqty * itemprice,
                                                    decimals: 2,
                                                    mode: MidpointRounding.AwayFromZero);

                                                var periDiscAmount = (decimal)0.00;
                                                if (percentDisc > (decimal)0.00)
                                                {
                                                    periDiscAmount = Math.Round(d: calcAmount / 100 * percentDisc,
                                                        decimals: 2, mode: MidpointRounding.AwayFromZero);
                                                    calcAmount = Math.Round(d: calcAmount - periDiscAmount,
                                                        decimals: 2, mode: MidpointRounding.AwayFromZero);
                                                }

                                                _dsPos.Tables["PosLine"].Rows[findRowNr]["DiscountUsed"] = true;
                                                _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemDicountProcent"] =
                                                    percentDisc;
                                                _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemDicountAmount"] =
                                                    periDiscAmount;
                                                _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemAmount"] = calcAmount;
                                                _dsPos.Tables["PosLine"].Rows[findRowNr]["ItemAmountVal"] =
                                                    calcAmount;
                                                addOk = true;
                                            }
                                        }
                                        catch { addOk = false; }

                                        if (addOk)
                                        {
                                            _bsPosLines.EndEdit();
                                            _dsPos.Tables["PosLine"].AcceptChanges();
                                            ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], findRowNr,
                                                0, false,
                                                "Id|LineNumber|Company");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                // Runs after every successful insert, discounted or not: first the form totals,
                // then the pay cart refresh with argument 0, then the item entry fields are
                // cleared.
                UpdateFormTotal();
                UpdatePayKart(0);
                ClearItem();
            }
        }
    }
}
